/*
 * Adds the Framing and Framing Layer texts to the mark parameters. Apply writes them to an
 * element. FramingLayer starts empty and Framing starts null.
 */
using Autodesk.Revit.DB;
using MiveLia.Revit.FramingExtensions4D.Classes.Mark;
using MiveLia.Revit.FramingExtensions4D.Classes.Utils;

public class MarkParametersWithFramingLayer: MarkParameters
{
    public string Framing { get; set; }
    public string FramingLayer { get; set; } = "";
    public MarkParametersWithFramingLayer() : base()
    {
    }
    public void Apply(Element element, bool applyFmWoodGrade = false)
    {
        FramingParameterUtils.SetParameterValue(element, "Framing", this.Framing);
        FramingParameterUtils.SetParameterValue(element, "Framing Layer", this.FramingLayer);
        // The two layer parameters are written first, then the base mark parameters, with the wood
        // grade flag passed through.
        base.Apply(element, applyFmWoodGrade);
    }
}
