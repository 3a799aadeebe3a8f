/*
 * Code-behind for a WPF window; the constructor only loads the XAML markup that defines its
 * content.
 */
using System.Windows;

namespace VelreTia.Revit.FramingExtensions4D.Classes.Library.View
{
    /// <summary>
    /// Interaction logic for MultiSelectOkCancelWindow.xaml
    /// </summary>
    public partial class MultiSelectOkCancelWindow : Window
    {
        public MultiSelectOkCancelWindow()
        {
            InitializeComponent();
        }
    }
}
