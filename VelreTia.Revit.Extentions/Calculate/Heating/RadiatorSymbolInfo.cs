/*
 * Pairs a Revit family symbol with a power and a length value, and formats all three as one
 * semicolon-separated key=value string.
 */
using Autodesk.Revit.DB;

namespace VelreTia.Revit.Extentions.Calculate.Heating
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

        /// <summary>
        /// Reads symbol.Id, so symbol must be set; the numbers use the current culture's default
        /// format, e.g. "symbolId=123;Power=1500;Length=0.8".
        /// </summary>
        public override string ToString()
        {
            return $"symbolId=" + symbol.Id.ToString() +
                    ";Power=" + Power.ToString() + 
                    ";Length=" + Length.ToString();
        }

    }
}
