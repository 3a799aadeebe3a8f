/*
 * Groups five RuleParameterExtended values that hold the settings for one element type, as plain
 * settable properties with no logic of their own.
 */
using VelreTia.Revit.FramingExtensions4D.Forms.RP;

namespace VelreTia.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel
{
    public class TypeSettingsVM
    {
        public RuleParameterExtended SelectedType { get; set; }
        public RuleParameterExtended Width { get; set; }
        public RuleParameterExtended Depth { get; set; }
        public RuleParameterExtended DepthByLayer { get; set; }        
        public RuleParameterExtended UseForAll { get; set; }

        /// <summary>
        /// The constructor assigns nothing, so every property stays null until a caller sets it.
        /// </summary>
        public TypeSettingsVM()
        {
            
        }
    }
}
