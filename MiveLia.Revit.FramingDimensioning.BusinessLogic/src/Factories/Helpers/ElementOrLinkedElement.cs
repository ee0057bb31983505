using Autodesk.Revit.DB;

namespace MiveLia.Revit.FramingDimensioning.BusinessLogic.Factories.Helpers;

/// <summary>
/// An element of the host model or of a linked model, by the element that it stands for.
/// </summary>
public class ElementOrLinkedElement(Element element)
{
    public Element Element { get; } = element;
}
