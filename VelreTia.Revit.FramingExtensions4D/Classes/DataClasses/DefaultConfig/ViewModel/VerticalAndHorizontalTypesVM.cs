/*
 * Pairs two TypeSettingsVM groups, one for vertical and one for horizontal elements, as settable
 * properties.
 */
using VelreTia.Revit.FramingExtensions4D.Forms.RP;

namespace VelreTia.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel
{
    public class VerticalAndHorizontalTypesVM
    {
        public TypeSettingsVM VerticalElementsSettings { get; set; }
        public TypeSettingsVM HorizontalElementsSettings { get; set; }

        /// <summary>
        /// Both groups start null, since nothing here creates them.
        /// </summary>
        public VerticalAndHorizontalTypesVM()
        {
        }
    }
}
