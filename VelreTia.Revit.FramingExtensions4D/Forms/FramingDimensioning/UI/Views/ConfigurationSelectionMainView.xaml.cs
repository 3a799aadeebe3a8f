/*
 * A dialog window whose view model closes it by raising Close with a bool, which becomes
 * DialogResult. The one-argument constructor uses an EmptyViewInitializer. Both handlers cast
 * DataContext to ConfigurationSelectionMainViewModel, so the view model passed in must be of that
 * type.
 */
using VelreTia.Common.UI.ViewInitialization;
using VelreTia.Common.UI.ViewInitialization.ViewInitiliazers;
using VelreTia.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Base;
using VelreTia.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;
using VelreTia.Wpf.Extensions;
using System.Windows;
using System.Windows.Controls;

using VelreTia.Wpf.Preload;


namespace VelreTia.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    /// <summary>
    /// Interaction logic for ConfigurationSelectionMainView.xaml
    /// </summary>
    public partial class ConfigurationSelectionMainView : Window
    {
        public ConfigurationSelectionMainView(ViewModelBaseForDetails viewModel)
            : this(viewModel, new EmptyViewInitializer())
        {

        }

        public ConfigurationSelectionMainView(
            ViewModelBaseForDetails viewModel,
            IViewInitializer viewInitializer)
        {
            Preloader.Load();
            InitializeComponent();
            // The initializer runs after InitializeComponent, so it works on the parsed window
            // before the DataContext is set.
            viewInitializer.InitializeView(this);
            DataContext = viewModel;
            viewModel.Close += CloseView;

            Closing += ViewClosing;
        }

       

        /// <summary>
        /// Unsubscribes on every close, including one from the title bar, so the view model holds
        /// no reference back to this window.
        /// </summary>
        private void ViewClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            var viewModel = (ConfigurationSelectionMainViewModel)DataContext;
            viewModel.Close -= CloseView;
        }

        private void CloseView(bool result)
        {
            var viewModel = (ConfigurationSelectionMainViewModel)DataContext;

            // Unsubscribes first, because Close raises Closing and ViewClosing unsubscribes again.
            viewModel.Close -= CloseView;
            DialogResult = result;
            this.Close();
        }
    }
}
