using VelreTia.Common.UI.ViewInitialization;
using VelreTia.Common.UI.ViewInitialization.ViewInitiliazers;
using VelreTia.Wpf.Preload;
using VelreTia.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;
using System;
using System.Windows;
using System.Windows.Controls;

namespace VelreTia.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    /// <summary>
    /// Interaction logic for DimensionConfigurationMainView.xaml
    /// </summary>
    public partial class DimensionConfigurationMainView : Window
    {
        /// <summary>
        /// Creates the window with an EmptyViewInitializer.
        /// </summary>
        public DimensionConfigurationMainView(DimensionConfigurationMainViewModel viewModel)
            : this(viewModel, new EmptyViewInitializer())
        {

        }

        public DimensionConfigurationMainView(
            DimensionConfigurationMainViewModel viewModel,
            IViewInitializer viewInitializer)
        {
            // Hosts a DimensionConfigurationMainViewModel as a dialog and starts its loading once
            // the window is loaded. The view model closes the window through Close with a bool
            // result that becomes DialogResult. If the user closes the window some other way, the
            // view model is told CloseView(false) and DialogResult is false. Each path unhooks the
            // other's handler first, so only one of them runs.
            Preloader.Load();
            InitializeComponent();
            viewInitializer.InitializeView(this);
            DataContext = viewModel;
            // Loading is deferred to Loaded so it starts only once the window's elements exist.
            Loaded += Load;
            viewModel.Close += CloseView;
            Closing += ViewClosing;
        }

        private void ViewClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Unhooked at once, so this cancel path runs a single time per window.
            Closing -= ViewClosing;
            var viewModel = (DimensionConfigurationMainViewModel)DataContext;
            viewModel.Close -= CloseView;
            viewModel.CloseView(false);

            DialogResult = false;
            // Clearing DataContext detaches the view model's bindings once it has been told the
            // dialog was cancelled.
            DataContext = null;
        }

        private void CloseView(bool result)
        {
            // Removing ViewClosing first stops Close from reporting a cancel and replacing the
            // chosen result.
            Closing -= ViewClosing;
            var viewModel = (DimensionConfigurationMainViewModel)DataContext;
            viewModel.Close -= CloseView;
            DialogResult = result;
            this.Close();
        }

        private void Load(object sender, EventArgs args)
        {
            // Unhooked first, so the view model's Load runs only once even if Loaded is raised
            // again.
            Loaded -= Load;
            ((DimensionConfigurationMainViewModel)DataContext).Load();
        }
    }
}
