using Autodesk.Revit.DB;

namespace VelreTia.Geometry
{
    public static class LineUtils
    {
        /// <summary>
        /// Two lines are equal when their end points are pairwise equal, in order, within the
        /// tolerance of XYZ.IsAlmostEqualTo. Two nulls are equal; one null is not.
        /// </summary>
        public static bool AreLinesEqual(Line x, Line y)
        {
            if (x is null || y is null)
                return x is null && y is null;
            return CurveUtils.GetEndPoint(x, 0).IsAlmostEqualTo(CurveUtils.GetEndPoint(y, 0))
                && CurveUtils.GetEndPoint(x, 1).IsAlmostEqualTo(CurveUtils.GetEndPoint(y, 1));
        }
    }
}
