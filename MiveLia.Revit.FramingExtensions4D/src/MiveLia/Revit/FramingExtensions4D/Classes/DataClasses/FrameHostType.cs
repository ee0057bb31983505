namespace MiveLia.Revit.FramingExtensions4D.Classes.DataClasses
{
    /// <summary>
    /// Host that a framing configuration frames. The member names are also image folder names.
    /// </summary>
    public enum FrameHostType
    {
        WallFrame,
        FloorFrame,
        RoofFrame
    }
}
