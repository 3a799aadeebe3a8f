/*
 * Names the two colour themes: light and dark.
 */
namespace VelreTia.Wpf.Styles
{
    public enum ThemeType
    {
        Light,
        Dark
    }
}
