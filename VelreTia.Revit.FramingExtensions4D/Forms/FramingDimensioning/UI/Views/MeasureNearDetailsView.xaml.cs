/*
 * Code-behind for a user control that only builds its XAML content through InitializeComponent and
 * declares no fields, handlers or other members.
 */
using System.Windows;
using System.Windows.Controls;
using VelreTia.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;
namespace VelreTia.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    /// <summary>
    /// Interaction logic for MeasureNearDetailsView.xaml
    /// </summary>
    public partial class MeasureNearDetailsView : UserControl
    {
        public MeasureNearDetailsView()
        {
            InitializeComponent();
        }
    }
}
