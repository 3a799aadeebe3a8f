/*
 * Lets Revit lines work as keys in hash-based collections, with equality from
 * LineUtils.AreLinesEqual and a hash built from both end points' text.
 */
using System.Collections.Generic;

namespace VelreTia.Geometry
{
    public class LineComparer : IEqualityComparer<Autodesk.Revit.DB.Line>
    {
        public bool Equals(Autodesk.Revit.DB.Line x, Autodesk.Revit.DB.Line y)
        {
            return LineUtils.AreLinesEqual(x, y);
        }

        public int GetHashCode(Autodesk.Revit.DB.Line obj)
        {
            // If reading either end point throws, the catch swallows it and the line object's own
            // hash code is used.
            try { return (CurveUtils.GetEndPoint(obj, 0).ToString() + CurveUtils.GetEndPoint(obj, 1).ToString()).GetHashCode(); }
            catch { }

            return obj.GetHashCode();
        }
    }
}
