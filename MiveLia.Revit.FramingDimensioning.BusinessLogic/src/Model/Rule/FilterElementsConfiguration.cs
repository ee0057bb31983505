namespace MiveLia.Revit.FramingDimensioning.BusinessLogic.Model.Rule;

/// <summary>
/// Which point-based elements a rule takes: all, only face-based ones or only hosted ones.
/// </summary>
public enum PointFaceOrHostBasedFilter
{
    All,
    OnlyFacebase,
    OnlyHosted
}

/// <summary>
/// Element filter settings of a dimensioning rule.
/// </summary>
public class FilterElementsConfiguration
{
    public PointFaceOrHostBasedFilter FaceOrHostBasedFilter { get; set; }
}
