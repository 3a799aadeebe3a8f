/*
 * Code-behind for a WPF user control whose content is defined entirely in its XAML markup.
 */
using System.Windows.Controls;

namespace VelreTia.Revit.FramingExtensions4D.Classes.Library.View
{
    /// <summary>
    /// Interaction logic for MultiSelectItemsWithCombobox.xaml
    /// </summary>
    public partial class MultiSelectItemsWithCombobox : UserControl
    {
        public MultiSelectItemsWithCombobox()
        {
            // Generated from the XAML at build time, this builds the element tree; named elements
            // stay null until it runs.
            InitializeComponent();
        }
    }
}
