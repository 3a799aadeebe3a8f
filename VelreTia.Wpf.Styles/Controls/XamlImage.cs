using System.Windows.Controls;

namespace VelreTia.Wpf.Styles.Controls
{
    /// <summary>
    /// An image drawn in XAML: its Template holds the drawing, set from a resource.
    /// </summary>
    public class XamlImage : Control
    {
    }
}
