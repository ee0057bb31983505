/*
 * Lets Revit lines act as keys in hashed collections, with equality left to LineUtils and hashes
 * built from both endpoints' text.
 */
using Autodesk.Revit.DB;

using System.Collections.Generic;

namespace MiveLia.Geometry
{
    public class LineComparer : IEqualityComparer<Line>
    {
        public bool Equals(Line x, Line y)
        {
            return LineUtils.AreLinesEqual(x, y);
        }

        public int GetHashCode(Line obj)
        {
            try
            {
                return (CurveUtils.GetEndPoint(obj, 0).ToString() 
                    + CurveUtils.GetEndPoint(obj, 1).ToString()).GetHashCode();
            }
            catch { }
            // Used only when reading an endpoint throws.
            return obj.GetHashCode();
        }
    }
}
