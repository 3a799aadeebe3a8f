/*
 * Code-behind for a WPF user control; its constructor only loads the XAML markup, which holds its
 * layout and any bindings.
 */
using System.Windows;
using System.Windows.Controls;

namespace VelreTia.Revit.FramingExtensions4D.Classes.Library.View
{
    /// <summary>
    /// Interaction logic for MultiSelectWithNewDelete.xaml
    /// </summary>
    public partial class MultiSelectWithNewDelete : UserControl
    {
        public MultiSelectWithNewDelete()
        {
            InitializeComponent();
        }
    }
}
