using System.Collections.Generic;
using Autodesk.Revit.DB;
using VelreTia.WorkshopDrawings.Assembly.Log;

namespace VelreTia.Revit.FramingExtensions4D.Forms.AssemblyErrorReport
{
    /// <summary>
    /// One reported problem: how serious it is, the element concerned and the message.
    /// </summary>
    public record ReportItem(ReportItemType Type, Element Element, string Message);

    /// <summary>
    /// Keeps the problems met while creating assemblies, for the error report.
    /// </summary>
    public static class AssemblyErrorLoger
    {
        public static List<ReportItem> Items { get; } = [];

        public static void Log(ReportItemType type, Element element, string message)
        {
            Items.Add(new ReportItem(type, element, message));
        }
    }
}
