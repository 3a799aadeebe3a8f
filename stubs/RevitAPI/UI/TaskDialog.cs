// Stand-in for Revit's API (Revit is the host program and is not here): its message dialog writes
// to the console.
using System;

namespace Autodesk.Revit.UI
{
    public class TaskDialog
    {
        public static void Show(string title, string mainInstruction)
        {
            Console.WriteLine($"{title}: {mainInstruction}");
        }
    }
}
