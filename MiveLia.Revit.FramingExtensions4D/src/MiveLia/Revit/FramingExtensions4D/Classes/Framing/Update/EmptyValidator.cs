/*
 * Supplies an opening-curve validator that accepts any curve, even null, without inspecting it.
 */
using MiveLia.Revit.Framing.Classes.Framing.Contracts;
using Autodesk.Revit.DB;

namespace MiveLia.Revit.FramingExtensions4D.Classes.Framing.Update;

public class EmptyValidator : IOpeningCurveValidator
{
    public bool IsCurveValidForFrame(Curve c) => true;
}
