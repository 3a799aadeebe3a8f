/*
 * Code-behind for a user control that only loads its XAML through InitializeComponent and adds no
 * behavior of its own.
 */
using System.Windows;
using System.Windows.Controls;

namespace VelreTia.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    /// <summary>
    /// Interaction logic for DimensionConfigurationView.xaml
    /// </summary>
    public partial class DimensionConfigurationView : UserControl
    {
        public DimensionConfigurationView()
        {
            InitializeComponent();
        }
    }
}
