namespace MiveLia.Revit.FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure.CutParser.Model;

/// <summary>
/// Where elements stand in a view, as seen by the dimensioning: in front, behind or at the side.
/// </summary>
public enum DimensionElementsInViewPosition
{
    Front,
    Back,
    Side
}
