/*
 * Exposes the settings of a user control that shows an image beside text as dependency properties,
 * each with a CLR wrapper that only forwards to GetValue and SetValue. Callers supply values
 * through bindings, styles or attributes, and the control's XAML, loaded by InitializeComponent in
 * the constructor, reads them. Defaults come from the registration metadata at the bottom: a 48 by
 * 48 image, empty strings, no notification, the vertical menu collapsed and the horizontal menu
 * visible.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace VelreTia.Wpf.Controls.Components {
    /// <summary>
    /// Interaction logic for SideImageWithTextLayout.xaml
    /// </summary>
    public partial class SideImageWithTextLayout : UserControl {
        public ImageSource ImageSource {
            // Uses an as cast, so a stored value that is not an ImageSource, or the null default,
            // reads as null instead of throwing; the other wrappers cast directly.
            get { return GetValue(ImageSourceProperty) as ImageSource; }
            set { SetValue(ImageSourceProperty, value); }
        }
        public double ImageWidth {
            // Width and height are independent, so setting one leaves the other at its own value,
            // 48 unless set.
            get => (double)GetValue(ImageWidthProperty);
            set => SetValue(ImageWidthProperty, value);
        }
        public double ImageHeight {
            get => (double)GetValue(ImageHeightProperty);
            set => SetValue(ImageHeightProperty, value);
        }
        public string Text {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        public bool ShowNotification {
            get => (bool)GetValue(ShowNotificationProperty);
            set => SetValue(ShowNotificationProperty, value);
        }
        public string NotificationToolTipText {
            get => (string)GetValue(NotificationToolTipTextProperty);
            set => SetValue(NotificationToolTipTextProperty, value);
        }

        //obsolete
        public string TextObsolete {
            get => (string)GetValue(TextObsoleteProperty);
            set => SetValue(TextObsoleteProperty, value);
        }
        //obsolete
        public Visibility ObsoleteTextVisibility {
            get => (Visibility)GetValue(ObsoleteTextVisibilityProperty);
            set => SetValue(ObsoleteTextVisibilityProperty, value);
        }
        public Visibility VisibilityVerticalMenu {
            get => (Visibility)GetValue(VisibilityVerticalMenuProperty);
            set => SetValue(VisibilityVerticalMenuProperty, value);
        }
        public Visibility VisibilityHorizontalMenu {
            get => (Visibility)GetValue(VisibilityHorizontalMenuProperty);
            set => SetValue(VisibilityHorizontalMenuProperty, value);
        }


        /// <summary>
        /// InitializeComponent must run before any element named in the XAML is used; the
        /// dependency properties need no setup here because their static fields are registered
        /// before the first instance exists.
        /// </summary>
        public SideImageWithTextLayout() {
            InitializeComponent();
        }

        #region Dependency properties
        /// <summary>
        /// Each name string must match its wrapper property, because the WPF XAML loader and
        /// bindings call SetValue directly and skip the wrapper, so logic added to a setter would
        /// not run for them.
        /// </summary>
        public static readonly DependencyProperty ImageSourceProperty = DependencyProperty.Register("ImageSource", typeof(ImageSource), typeof(SideImageWithTextLayout), new PropertyMetadata(null));
        public static readonly DependencyProperty ImageWidthProperty = DependencyProperty.Register("ImageWidth", typeof(double), typeof(SideImageWithTextLayout), new PropertyMetadata(48d));
        public static readonly DependencyProperty ImageHeightProperty = DependencyProperty.Register("ImageHeight", typeof(double), typeof(SideImageWithTextLayout), new PropertyMetadata(48d));
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text", typeof(string), typeof(SideImageWithTextLayout), new PropertyMetadata(string.Empty));
        public static readonly DependencyProperty ShowNotificationProperty = DependencyProperty.Register("ShowNotification", typeof(bool), typeof(SideImageWithTextLayout), new PropertyMetadata(false));
        public static readonly DependencyProperty NotificationToolTipTextProperty = DependencyProperty.Register("NotificationToolTipText", typeof(string), typeof(SideImageWithTextLayout), new PropertyMetadata(string.Empty));

        //obsolete
        public static readonly DependencyProperty TextObsoleteProperty = DependencyProperty.Register("TextObsolete", typeof(string), typeof(SideImageWithTextLayout), new PropertyMetadata(string.Empty));
        //obsolete
        public static readonly DependencyProperty ObsoleteTextVisibilityProperty = DependencyProperty.Register("ObsoleteTextVisibility", typeof(Visibility), typeof(SideImageWithTextLayout), new PropertyMetadata(Visibility.Collapsed));

        /// <summary>
        /// The defaults are opposite, vertical Collapsed and horizontal Visible, and each property
        /// is set independently of the other.
        /// </summary>
        public static readonly DependencyProperty VisibilityVerticalMenuProperty = DependencyProperty.Register("VisibilityVerticalMenu", typeof(Visibility), typeof(SideImageWithTextLayout), new PropertyMetadata(Visibility.Collapsed));
        public static readonly DependencyProperty VisibilityHorizontalMenuProperty = DependencyProperty.Register("VisibilityHorizontalMenu", typeof(Visibility), typeof(SideImageWithTextLayout), new PropertyMetadata(Visibility.Visible));
        #endregion
    }
}
