using VelreTia.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Base;

namespace VelreTia.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels
{
    /// <summary>
    /// The view model of the collapsible window.
    /// </summary>
    public class AsyncMainViewModel
    {
    }

    /// <summary>
    /// The view model of the window that selects a configuration.
    /// </summary>
    public class ConfigurationSelectionMainViewModel : ViewModelBaseForDetails
    {
    }

    /// <summary>
    /// The view model of the configuration settings window.
    /// </summary>
    public class ConfigurationSettingsMainViewModel : ViewModelBaseForDetails
    {
    }

    /// <summary>
    /// The view model of the dimension configuration window; its view calls Load once the window
    /// has loaded.
    /// </summary>
    public class DimensionConfigurationMainViewModel : ViewModelBaseForDetails
    {
        public void Load()
        {
        }
    }
}
