using Autodesk.Revit.DB;

namespace VelreTia.ElementUtils
{
    public static class ViewExtensions
    {
        /// <summary>
        /// Throws when Revit refuses the name, as it does for a name that another view holds.
        /// </summary>
        public static void SetViewName(this View view, string name)
        {
            view.Name = name;
        }

        public static string GetViewName(this View view)
        {
            return view.Name;
        }
    }
}
