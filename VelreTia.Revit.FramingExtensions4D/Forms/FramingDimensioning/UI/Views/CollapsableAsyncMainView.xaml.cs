/*
 * Hosts an AsyncMainViewModel in a window that can shrink to a narrow strip and expand back. The
 * first size change with a nonzero previous width fixes the expanded width, switches SizeToContent
 * to height only and pins Width. If a collapse was requested earlier, it is applied again at that
 * point. The collapse button from the template switches Width between the stored width and the
 * collapsed width, swaps its arrow icon and clears or restores the title. When the native window
 * exists, DWM is asked for square corners and the minimize and maximize buttons are hidden.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using VelreTia.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;
using VelreTia.Wpf.Extensions;


namespace VelreTia.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    /// <summary>
    /// Interaction logic for CollapsableAsyncMainView.xaml
    /// </summary>
    public partial class CollapsableAsyncMainView : Window
    {
        /// <summary>
        /// Stays 0 until OnWindowSizeChanged records the expanded width; a nonzero value also stops
        /// that recording from running again.
        /// </summary>
        private double _widthOnStart = 0;
        /// <summary>
        /// Collapsed width in device-independent units; the toggle and IsCollapsed both compare
        /// Width against it.
        /// </summary>
        private double _widthCollapsed = 59;
        /// <summary>
        /// Restored to Title on expand and not assigned in the constructor; it can be null when no
        /// title is passed.
        /// </summary>
        private string _title = string.Empty;
        /// <summary>
        /// Set by SetStartAsCollapsed so the collapse is applied again once the expanded width has
        /// been recorded.
        /// </summary>
        private bool _startCollapsed = false;

        #region Windows 11 - no rounding corners
        /// <summary>
        /// Corner preference values passed to DWM; only DWMWCP_DONOTROUND is used.
        /// </summary>
        private enum DwmWindowCornerPreference
        {
            DWMWCP_DEFAULT = 0,
            DWMWCP_DONOTROUND = 1,
            DWMWCP_ROUND = 2,
            DWMWCP_ROUNDSMALL = 3
        }

        /// <summary>
        /// Native Desktop Window Manager call; data is passed by reference, and dataSize gives its
        /// size in bytes.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("dwmapi.dll")]
        private static extern int DwmSetWindowAttribute(
            IntPtr hwnd,
            int attr,
            ref DwmWindowCornerPreference data,
            int dataSize);
        #endregion


        public CollapsableAsyncMainView(
            AsyncMainViewModel viewModel,
            string title = null)
        {
            // Kept for restoring the title after a collapse; the window title itself comes from
            // the XAML or the bindings.
            _title = title;

            VelreTia.Wpf.Preload.Preloader.Load();
            InitializeComponent();
            DataContext = viewModel;
            // The first size change records the expanded width that the collapse button returns
            // to.
            this.SizeChanged += OnWindowSizeChanged;

            // For Windows 11 - no rounding corners
            SourceInitialized += OnSourceInitialized;

        }

        #region Windows 11 - no rounding corners

        private void OnSourceInitialized(object sender, EventArgs e)
        {
            // The window handle exists only once the source is initialized, so this runs from
            // SourceInitialized and not from the constructor.
            var handle = new System.Windows.Interop.WindowInteropHelper(this).Handle;
            SetWindowSharpCorners(handle);
        }

        private void SetWindowSharpCorners(IntPtr hwnd)
        {
            var pref = DwmWindowCornerPreference.DWMWCP_DONOTROUND;

            // Attribute 33 receives the corner preference; sizeof(int) matches the int-backed
            // enum.
            DwmSetWindowAttribute(hwnd, 33, ref pref, sizeof(int));
        }

        #endregion

        private void OnCloseClick(object sender, RoutedEventArgs e)
        {
            // The button is expected to sit in the window's control template, so TemplatedParent
            // leads back to the window to close.
            Button button = sender as Button;
            Window currentWindow = button.TemplatedParent as Window;
            currentWindow.Close();
        }

        protected void OnWindowSizeChanged(object sender,
            SizeChangedEventArgs e)
        {
            var width = e.NewSize.Width;
            var previousWidth = e.PreviousSize.Width;

            // The first change from width 0 is skipped. For example, 0→420 is ignored and 420→430
            // records 430, and every later change is ignored.
            if ((_widthOnStart == 0) && (previousWidth != 0))
            {
                _widthOnStart = width;
                // Height keeps following the content, while the fixed Width set next lets
                // collapsing change only the width.
                SizeToContent = SizeToContent.Height;
                Width = width;

                // A collapse requested before the width was known is applied again here, and the
                // flag is then cleared.
                if (_startCollapsed)
                {
                    SetStartAsCollapsed();
                    _startCollapsed = false;
                }
            }
        }

        public override void OnApplyTemplate()
        {
            // The collapse button is part of the window template, so it can only be found and
            // wired once the template is applied; without it the window never toggles.
            DependencyObject collapseButton = GetTemplateChild("btnCollapse");

            if (collapseButton != null)
            {
                Button button = collapseButton as Button;
                button.Click += btnCollapseClick;
            }
            base.OnApplyTemplate();
        }

        public void SetStartAsCollapsed()
        {
            _startCollapsed = true;

            DependencyObject collapseButton = GetTemplateChild("btnCollapse");
            // Width shrinks at once, but the title is left unchanged, unlike a collapse done with
            // the button.
            Width = _widthCollapsed;
            if (collapseButton != null)
            {
                Button button = collapseButton as Button;
                var img = button.Content as VelreTia.Wpf.Styles.Controls.XamlImage;
                
                // Shows the right arrows, the icon that marks the collapsed state in
                // btnCollapseClick.
                img.SetResourceReference(Control.TemplateProperty, "Icon_ArrowsRight");
            }
        }

        public bool IsCollapsed()
        {
            // Allows a tolerance of 1 unit, so for example 59.4 counts as collapsed, whereas
            // btnCollapseClick uses exact equality.
            return Math.Abs(Width - _widthCollapsed) < 1.0;
        }


        private void btnCollapseClick(object sender, RoutedEventArgs e)
        {
            // Exact equality: only a width of exactly 59 expands; any other width collapses.
            if (Width == _widthCollapsed)
            {
                Width = _widthOnStart;
                (((Button)sender).Content as VelreTia.Wpf.Styles.Controls.XamlImage).SetResourceReference(Control.TemplateProperty, "Icon_ArrowsLeft");
                Title = _title;
            }
            else
            {
                Width = _widthCollapsed;
                (((Button)sender).Content as VelreTia.Wpf.Styles.Controls.XamlImage).SetResourceReference(Control.TemplateProperty, "Icon_ArrowsRight");
                Title = "";
            }
        }

        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);
            // The override runs after base raises SourceInitialized, so the sharp-corner handler
            // has already run by this point.
            this.HideMinimizeAndMaximizeButtons();
        }
    }
}
