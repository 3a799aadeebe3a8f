// Stand-in for Revit's API (Revit is the host program and is not here): the application handed
// to an add-in at start-up, only the members that the built code calls.
using Autodesk.Revit.ApplicationServices;

namespace Autodesk.Revit.UI
{
    public class UIControlledApplication
    {
        public ControlledApplication ControlledApplication { get; } = new ControlledApplication();
    }
}
