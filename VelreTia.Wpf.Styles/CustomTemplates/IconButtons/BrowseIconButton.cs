using System.Windows.Controls;

namespace VelreTia.Wpf.Styles.CustomTemplates.IconButtons
{
    /// <summary>
    /// The button that opens a browse dialog.
    /// </summary>
    public class BrowseIconButton : Button
    {
    }
}
