/*
 * Bundles a Revit family type with a power and a length value, and formats all three as one
 * semicolon-separated text line.
 */
using Autodesk.Revit.DB;

namespace MiveLia.Revit.Extentions.Calculate.Heating
{
    public class RadiatorSymbolInfo
    {
        public FamilySymbol symbol;
        public double Power;
        public double Length;

        public RadiatorSymbolInfo(FamilySymbol symbol, double Power, double Length)
        {
            this.symbol = symbol;
            this.Power = Power;
            this.Length = Length;
        }
        public override string ToString()
        {
            // Needs a non-null symbol; Power and Length are formatted with the current culture, so
            // the decimal separator can differ between machines.
            return "symbolId=" + symbol.Id + ";Power=" + Power.ToString() + ";Length=" + Length.ToString();
        }
    }
}
