/*
 * Forwards localization requests to Ac.Mui.Localization, passing an assembly with each string
 * lookup and handing control containers straight through.
 */
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace VelreTia.SmartBrowser.Mui
{
    public static class SmartBrowserMui
    {
        /// <summary>
        /// NoInlining keeps GetExecutingAssembly tied to this method's own assembly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetString(string mlCode, string defaultValue = "")
        {
            return Ac.Mui.Localization.GetString(Assembly.GetExecutingAssembly(), mlCode, defaultValue);
        }

        /// <summary>
        /// This overload resolves against the caller's assembly, and NoInlining keeps that caller
        /// frame intact.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetString(string name, object[] arguments)
        {
            return Ac.Mui.Localization.GetString(Assembly.GetCallingAssembly(), name, arguments);
        }

        public static void SetControlsText(Control container)
        {
            Ac.Mui.Localization.SetControlsText(container);
        }
    }
}
