/*
 * Holds one set of type settings for vertical elements and one for horizontal elements, each made
 * of five RuleParameterExtended properties with no logic of their own.
 */
using MiveLia.Revit.FramingExtensions4D.Forms.RP;

namespace MiveLia.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel
{
    public class VerticalAndHorizontalTypesVM
    {
        public TypeSettingsVM VerticalElementsSettings { get; set; }
        public TypeSettingsVM HorizontalElementsSettings { get; set; }
    }

    /// <summary>
    /// Both properties of VerticalAndHorizontalTypesVM use this class, so vertical and horizontal
    /// settings have the same fields.
    /// </summary>
    public class TypeSettingsVM
    {
        public RuleParameterExtended SelectedType { get; set; }
        public RuleParameterExtended Width { get; set; }
        public RuleParameterExtended Depth { get; set; }
        public RuleParameterExtended DepthByLayer { get; set; }
        public RuleParameterExtended UseForAll { get; set; }
    }
}
