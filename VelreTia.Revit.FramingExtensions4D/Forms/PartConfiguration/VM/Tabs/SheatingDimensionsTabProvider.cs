/*
 * Sets up the sheathing dimensions tab, whose tag is the same text as its base image name, with
 * pictures from the dimensions folder.
 */
using VelreTia.Revit.FramingExtensions4D.Forms.PartConfiguration.View;
using VelreTia.Wpf.Styles.Elements;
using Ac.Mui;

namespace VelreTia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs
{
  public class SheatingDimensionsTabProvider : MouseMoveChangeImageTabBase
  {
    public SheatingDimensionsTabProvider()
    {
      TAG = "SheathingDimensionsTree_Tab1";

      DisplayName = Localization.GetString("globalCaptionSheatingDimensions");

      BaseImagePath = @"pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\SheatingDimensions\";
      
      BaseImageName = "SheathingDimensionsTree_Tab1";
      
      // Builds SheathingDimensionsTree_Tab1_2D.png and _3D.png.
      SetDefaultImages();
    }
    
    public void RefreshTabImages(SheathingConfigurationVM settings)
    {
    }
  }
}
