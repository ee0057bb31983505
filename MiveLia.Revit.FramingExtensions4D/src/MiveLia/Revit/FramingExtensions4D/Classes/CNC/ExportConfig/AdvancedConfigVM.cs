namespace MiveLia.Revit.FramingExtensions4D.Classes.CNC.ExportConfig
{
    /// <summary>
    /// Advanced CNC export settings that the CNC tabs refresh their images from.
    /// </summary>
    public class AdvancedConfigVM
    {
    }
}
