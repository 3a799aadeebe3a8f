/*
 * Code-behind for the CutMeasureSettingsView user control, which only loads its XAML through
 * InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;

namespace VelreTia.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    /// <summary>
    /// Interaction logic for CutMeasureSettingsView.xaml
    /// </summary>
    public partial class CutMeasureSettingsView : UserControl
    {
        public CutMeasureSettingsView()
        {
            InitializeComponent();
        }
    }
}
