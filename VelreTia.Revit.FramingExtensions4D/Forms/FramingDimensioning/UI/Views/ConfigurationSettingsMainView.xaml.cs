/*
 * A dialog window that closes in one of two ways. A close started by the view model sets
 * DialogResult to its result. A close from the window itself tells the view model CloseView(false)
 * and ends with DialogResult false. Both paths unsubscribe from each other first, so a close never
 * runs both handlers.
 */
using System.Windows;
using System.Windows.Controls;
using VelreTia.Common.UI.ViewInitialization;
using VelreTia.Common.UI.ViewInitialization.ViewInitiliazers;
using System.Xml.Serialization;
using VelreTia.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;


namespace VelreTia.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    /// <summary>
    /// Interaction logic for ConfigurationSettingsMainView.xaml
    /// </summary>
    public partial class ConfigurationSettingsMainView : Window
    {
        public ConfigurationSettingsMainView(ConfigurationSettingsMainViewModel viewModel)
            : this(viewModel, new EmptyViewInitializer())
        {

        }

        public ConfigurationSettingsMainView(
            ConfigurationSettingsMainViewModel viewModel,
            IViewInitializer viewInitializer)
        {
            InitializeComponent();
            viewInitializer.InitializeView(this);
            DataContext = viewModel;
            viewModel.Close += CloseView;
            Closing += ViewClosing;
        }

        /// <summary>
        /// Runs only for a close not started by the view model; it tells the view model the dialog
        /// was cancelled and then detaches the DataContext.
        /// </summary>
        private void ViewClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Closing -= ViewClosing;
            var viewModel = (ConfigurationSettingsMainViewModel)DataContext;
            viewModel.Close -= CloseView;
            viewModel.CloseView(false);

            DialogResult = false;
            DataContext = null;
        }

        private void CloseView(bool result)
        {
            // Removing ViewClosing before Close keeps the cancel path from calling back into the
            // view model or overwriting DialogResult with false.
            Closing -= ViewClosing;
            var viewModel = (ConfigurationSettingsMainViewModel)DataContext;
            viewModel.Close -= CloseView;
            DialogResult = result;
            this.Close();
        }
    }

}
