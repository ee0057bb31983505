using Autodesk.Revit.DB;

namespace MiveLia.Revit.Framing.Classes.Framing.Contracts;

/// <summary>
/// Decides whether an opening's curve is framed.
/// </summary>
public interface IOpeningCurveValidator
{
    bool IsCurveValidForFrame(Curve c);
}
