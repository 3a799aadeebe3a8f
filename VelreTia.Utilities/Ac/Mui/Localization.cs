using System.Collections.Concurrent;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;

namespace Ac.Mui
{
    /// <summary>
    /// Texts by code, in the current UI culture. Each assembly may embed its own table,
    /// Resources/ML.resx; this assembly's table is the common one that all fall back to.
    /// </summary>
    public static class Localization
    {
        private static readonly ConcurrentDictionary<Assembly, ResourceManager?> Tables = new();

        private static ResourceManager? TableOf(Assembly assembly) =>
            Tables.GetOrAdd(assembly, a =>
            {
                string name = a.GetName().Name + ".Resources.ML";
                return a.GetManifestResourceNames().Contains(name + ".resources") ? new ResourceManager(name, a) : null;
            });

        private static string? Find(Assembly assembly, string code) =>
            code == null ? null : TableOf(assembly)?.GetString(code);

        /// <summary>
        /// The assembly's table, then the common table, then the default.
        /// </summary>
        public static string GetString(Assembly assembly, string code, string defaultValue)
        {
            return Find(assembly, code) ?? GetString(code, defaultValue);
        }

        /// <summary>
        /// The common table, then the default.
        /// </summary>
        public static string GetString(string code, string defaultValue)
        {
            return Find(typeof(Localization).Assembly, code) ?? defaultValue;
        }

        /// <summary>
        /// The common table, then the code itself.
        /// </summary>
        public static string GetString(string code)
        {
            return GetString(code, code);
        }

        /// <summary>
        /// The assembly's text, formatted with the arguments.
        /// </summary>
        public static string GetString(Assembly assembly, string name, object[] arguments)
        {
            return string.Format(GetString(assembly, name, name), arguments);
        }

        /// <summary>
        /// Each control of the container, children too, takes the text found for its current Text.
        /// </summary>
        public static void SetControlsText(Control container)
        {
            foreach (Control control in container.Controls)
            {
                control.Text = GetString(control.Text);
                SetControlsText(control);
            }
        }
    }
}
