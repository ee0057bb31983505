using Autodesk.Revit.DB;

namespace MiveLia.Geometry
{
    public static class CurveUtils
    {
        /// <summary>
        /// The curve's start (0) or end (1) point.
        /// </summary>
        public static XYZ GetEndPoint(Curve curve, int index)
        {
            return curve.GetEndPoint(index);
        }
    }

    public static class LineUtils
    {
        public const double Tolerance = 1e-9;

        /// <summary>
        /// Same start and same end, in that order, within the tolerance.
        /// </summary>
        public static bool AreLinesEqual(Line line1, Line line2)
        {
            return CurveUtils.GetEndPoint(line1, 0).IsAlmostEqualTo(CurveUtils.GetEndPoint(line2, 0), Tolerance)
                && CurveUtils.GetEndPoint(line1, 1).IsAlmostEqualTo(CurveUtils.GetEndPoint(line2, 1), Tolerance);
        }
    }
}
