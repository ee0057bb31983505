namespace MiveLia.Revit.FramingExtensions4D.Classes.WorkShop.SmartTags
{
    /// <summary>
    /// Settings used to create the tags of elements.
    /// </summary>
    public class TaggingConfiguration
    {
    }
}
