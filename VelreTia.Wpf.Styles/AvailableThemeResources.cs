/*
 * Holds one common theme resource set plus a lookup of per-theme resource sets, filled at
 * construction with light and dark entries keyed by theme type.
 */
using System.Collections.Generic;

namespace VelreTia.Wpf.Styles
{
    internal class AvailableThemeResources
    {
        #region Public.

        #region Properties.

        public IThemeResources CommonResources { get; set; }
        public Dictionary<ThemeType, IThemeResources> ThemesResources { get; set; } = [];

        #endregion

        #endregion

        #region Constructors.

        public AvailableThemeResources()
        {
            CommonResources = new CommonTheme();

            // Dictionary.Add throws on a duplicate key, so each theme type can be registered only
            // once.
            ThemesResources.Add(ThemeType.Light, new LightTheme());
            ThemesResources.Add(ThemeType.Dark, new DarkTheme());
        }

        #endregion
    }
}
