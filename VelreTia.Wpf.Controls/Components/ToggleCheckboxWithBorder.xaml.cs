/*
 * Hosts a toggle with a caption inside a bordered user control, exposing the caption as Text and
 * the state as IsChecked dependency properties.
 */
using System.Windows;
using System.Windows.Controls;

namespace VelreTia.Wpf.Controls.Components {
    /// <summary>
    /// Interaction logic for ToggleCheckboxWithBorder.xaml
    /// </summary>
    public partial class ToggleCheckboxWithBorder : UserControl {
        public string Text {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        public bool IsChecked {
            get => (bool)GetValue(IsCheckedProperty);
            set => SetValue(IsCheckedProperty, value);
        }

        #region Dependency properties
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text", typeof(string), typeof(ToggleCheckboxWithBorder), new PropertyMetadata(string.Empty));
        /// <summary>
        /// AffectsRender makes any IsChecked change invalidate rendering; the default is false, and
        /// without BindsTwoWayByDefault a binding must request TwoWay to push changes back to its
        /// source.
        /// </summary>
        public static readonly DependencyProperty IsCheckedProperty = DependencyProperty.Register("IsChecked", typeof(bool), typeof(ToggleCheckboxWithBorder), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.AffectsRender));
        #endregion

        public ToggleCheckboxWithBorder() {
            InitializeComponent();
        }
    }
}
