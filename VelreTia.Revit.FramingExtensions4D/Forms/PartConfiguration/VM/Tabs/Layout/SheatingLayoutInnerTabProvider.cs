/*
 * Sets up the inner sheathing tab for the sheathing layout settings. It pairs with the outer tab
 * under one tag and uses the Tab1 layout picture.
 */
using VelreTia.Revit.FramingExtensions4D.Classes.Utils;
using VelreTia.Revit.FramingExtensions4D.Forms.PartConfiguration.View;
using VelreTia.Wpf.Styles.Elements;

namespace VelreTia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout
{
  public class SheatingLayoutInnerTabProvider : MouseMoveChangeImageTabBase
  {
    public SheatingLayoutInnerTabProvider()
    {
      TAG = "SheathingLayoutTab";

      DisplayName = FramingLocalizationUtils.GetString("globalCaptionInnerSheating", "");
      
      BaseImagePath = @"pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\SheathingLayout\";
      BaseImageName = "Sheathing_LayoutTree_Tab1";

      // Builds the default pictures from the layout folder and the name set above.
      SetDefaultImages();
    }
    
    public void RefreshTabImages(SheathingConfigurationVM settings)
    {
    }
  }
}
