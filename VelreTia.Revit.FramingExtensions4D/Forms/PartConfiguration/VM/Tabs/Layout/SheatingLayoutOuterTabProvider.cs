/*
 * Sets up the outer sheathing tab for the sheathing layout settings. It pairs with the inner tab
 * under one tag and uses the Tab2 layout picture.
 */
using VelreTia.Revit.FramingExtensions4D.Classes.Utils;
using VelreTia.Revit.FramingExtensions4D.Forms.PartConfiguration.View;
using VelreTia.Wpf.Styles.Elements;

namespace VelreTia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout
{
  public class SheatingLayoutOuterTabProvider : MouseMoveChangeImageTabBase
  {
    public SheatingLayoutOuterTabProvider()
    {
      TAG = "SheathingLayoutTab";

      DisplayName = FramingLocalizationUtils.GetString("globalCaptionOuterSheating", "");
      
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
