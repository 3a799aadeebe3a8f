/*
 * Sets up a tab with the same tag, caption and pictures as ElementIdNameConfigTab. It differs only
 * in taking an AdvancedConfigVM in RefreshTabImages instead of a SheathingConfigurationVM.
 */
using VelreTia.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using VelreTia.Revit.FramingExtensions4D.Classes.Utils;
using VelreTia.Revit.FramingExtensions4D.Forms.PartConfiguration.View;
using VelreTia.Wpf.Styles.Elements;

namespace VelreTia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
  public class ElementNamingConfigTab : MouseMoveChangeImageTabBase
  {
    public ElementNamingConfigTab()
    {
      // Any code that finds tabs by TAG cannot tell this tab apart from ElementIdNameConfigTab.
      TAG = "ElementIdNameConfigTab";

      DisplayName = FramingLocalizationUtils.GetString("globalCaptionElementIdentification", "Element Identification");

      BaseImagePath =
        @"pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\CNC\";
      BaseImageName = "CNC_Mark_Tab";

      SetDefaultImages();
    }
    
    public void RefreshTabImages(AdvancedConfigVM settings)
    {}
  }
}
