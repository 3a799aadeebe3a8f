/*
 * Sets up the element identification tab with a fixed tag, a localized caption and the CNC mark
 * pictures, all through the mouse-driven image base.
 */
using VelreTia.Revit.FramingExtensions4D.Classes.Utils;
using VelreTia.Revit.FramingExtensions4D.Forms.PartConfiguration.View;
using VelreTia.Wpf.Styles.Elements;

namespace VelreTia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
  public class ElementIdNameConfigTab : MouseMoveChangeImageTabBase
  {
    public ElementIdNameConfigTab()
    {
      TAG = "ElementIdNameConfigTab";

      DisplayName = FramingLocalizationUtils.GetString("globalCaptionElementIdentification", "Element Identification");

      // The folder ends in a backslash because the base class appends the image name straight
      // after it.
      BaseImagePath =
        @"pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\CNC\";
      BaseImageName = "CNC_Mark_Tab";

      SetDefaultImages();
    }
    
    public void RefreshTabImages(SheathingConfigurationVM settings)
    {}
  }
}
