/*
 * WPF user control whose content is loaded from its paired XAML markup at construction.
 */
namespace VelreTia.Revit.FramingExtensions4D.Classes.CNC.ExportConfig {
    
    
    /// <summary>
    /// SheathingNestingView
    /// </summary>
    public partial class SheathingNestingView : System.Windows.Controls.UserControl {
        
        public SheathingNestingView() {
            try {
                // Exceptions from loading the markup are discarded, so construction still
                // completes.
                InitializeComponent();
            } catch (System.Exception) {
            }
        }
    }
}
