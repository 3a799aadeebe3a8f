using System.ComponentModel;

namespace VelreTia.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config
{
    /// <summary>
    /// The kind of a frame configuration.
    /// </summary>
    public enum ConfigurationType
    {
        [Description("None")]
        NONE
    }
}
