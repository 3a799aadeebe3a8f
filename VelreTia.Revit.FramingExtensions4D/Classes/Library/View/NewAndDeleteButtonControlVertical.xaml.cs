/*
 * Code-behind for a WPF user control; all of its content comes from its XAML markup, which the
 * constructor loads.
 */
using System.Windows;
using System.Windows.Controls;

namespace VelreTia.Revit.FramingExtensions4D.Classes.Library.View
{
    /// <summary>
    /// Interaction logic for NewAndDeleteButtonControlVertical.xaml
    /// </summary>
    public partial class NewAndDeleteButtonControlVertical : UserControl
    {
        public NewAndDeleteButtonControlVertical()
        {
            InitializeComponent();
        }
    }
}
