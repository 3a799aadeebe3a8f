/*
 * Declares one contract that maps a Revit element to a string result.
 */
using Autodesk.Revit.DB;

namespace VelreTia.Revit.Extentions.Common.Controls.SortMarkClasses.Controllers
{
    public interface ISMGravityPointCalculator
    {
        public string Compute (Element e);
    }
}
