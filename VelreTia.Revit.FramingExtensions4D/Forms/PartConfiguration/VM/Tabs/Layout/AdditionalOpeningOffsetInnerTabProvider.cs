/*
 * Sets up the inner sheathing tab for the additional opening offset settings. It pairs with the
 * outer tab under the same tag, and the two differ only in caption key and the Tab1 picture.
 */
using VelreTia.Revit.FramingExtensions4D.Classes.Utils;
using VelreTia.Revit.FramingExtensions4D.Forms.PartConfiguration.View;
using VelreTia.Wpf.Styles.Elements;

namespace VelreTia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout
{
  public class AdditionalOpeningOffsetInnerTabProvider : MouseMoveChangeImageTabBase
  {
    public AdditionalOpeningOffsetInnerTabProvider() 
    {  
      TAG = "AdditionalOpeningOffsetTab";

      DisplayName = FramingLocalizationUtils.GetString("globalCaptionInnerSheating", "");

      BaseImagePath = @"pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\SheathingLayout\";
      BaseImageName = "Sheathing_LayoutTree_Tab1";
      
      // Builds Sheathing_LayoutTree_Tab1_2D.png and _3D.png in the layout folder.
      SetDefaultImages();
    }
    
    public void RefreshTabImages(SheathingConfigurationVM settings)
    {
    }
  }
}
