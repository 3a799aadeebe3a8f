/*
 * Sets up the special layout split settings tab with its own tag and a localized caption. It
 * reuses the Tab2 picture from the sheathing layout folder.
 */
using VelreTia.Revit.FramingExtensions4D.Forms.PartConfiguration.View;
using VelreTia.Wpf.Styles.Elements;
using VelreTia.Revit.FramingExtensions4D.Classes.Utils;

namespace VelreTia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Shared
{
  public class SplitSettingsTabProvider : MouseMoveChangeImageTabBase
  {
    public SplitSettingsTabProvider()
    {
      TAG = "SplitSettingsTab";
      
      DisplayName = FramingLocalizationUtils.GetString("globalCaptionSpecialLayout", "Special Layout"); 

      BaseImagePath = @"pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\SheathingLayout\";
      BaseImageName = "Sheathing_LayoutTree_Tab2";
      
      // Builds the default pictures from the layout folder and the name set above.
      SetDefaultImages();
    }
    
    public void RefreshTabImages(SheathingConfigurationVM settings)
    {
    }
  }
}
