using System.Globalization;
using System.Resources;

namespace VelreTia.Utilities.Properties
{
    /// <summary>
    /// Typed access to Resources.resx: the default product and sub-product folder names.
    /// </summary>
    internal class Resources
    {
        private static readonly ResourceManager resourceManager = new ResourceManager("VelreTia.Utilities.Properties.Resources", typeof(Resources).Assembly);

        internal static CultureInfo Culture { get; set; }

        internal static string ApplicationData_ProductH82 => resourceManager.GetString("ApplicationData_ProductH82", Culture);

        internal static string ApplicationData_SubProductH82 => resourceManager.GetString("ApplicationData_SubProductH82", Culture);
    }
}
