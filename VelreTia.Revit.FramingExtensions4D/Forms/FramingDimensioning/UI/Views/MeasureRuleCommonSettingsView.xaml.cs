/*
 * A user control that loads its XAML and then makes OrderedMeasureDetails both a drag source and a
 * drop target through the GongSolutions drag-and-drop library.
 */
using GongSolutions.Wpf.DragDrop;
using System.Windows;
using System.Windows.Controls;
using VelreTia.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;

namespace VelreTia.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    /// <summary>
    /// Interaction logic for MeasureRuleCommonSettingsView.xaml
    /// </summary>
    public partial class MeasureRuleCommonSettingsView : UserControl
    {
        public MeasureRuleCommonSettingsView()
        {
            InitializeComponent();

            // Has to follow InitializeComponent, which creates OrderedMeasureDetails.
            GongSolutions.Wpf.DragDrop.DragDrop.SetIsDragSource(OrderedMeasureDetails, true);
            GongSolutions.Wpf.DragDrop.DragDrop.SetIsDropTarget(OrderedMeasureDetails, true);
        }
    }
}
