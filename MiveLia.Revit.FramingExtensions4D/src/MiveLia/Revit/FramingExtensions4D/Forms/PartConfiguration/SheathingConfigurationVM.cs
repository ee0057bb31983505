namespace MiveLia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM
{
    /// <summary>
    /// Sheathing settings that the sheathing tabs refresh their images from.
    /// </summary>
    public class SheathingConfigurationVM
    {
    }
}

namespace MiveLia.Revit.FramingExtensions4D.Forms.PartConfiguration.View
{
    /// <summary>
    /// Caption of a group of settings on a tab; hovering it shows its own 2D and 3D images.
    /// </summary>
    public class UiGroupCaption
    {
        public string DisplayImage { get; set; }
        public string DisplayImageSecondary { get; set; }
    }
}
