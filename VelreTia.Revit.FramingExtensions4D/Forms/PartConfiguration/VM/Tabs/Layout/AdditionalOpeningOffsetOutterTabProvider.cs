/*
 * Sets up the outer sheathing tab for the additional opening offset settings. It shares its tag
 * with the inner tab and differs from it in caption key and the Tab2 picture.
 */
using VelreTia.Revit.FramingExtensions4D.Classes.Utils;
using VelreTia.Revit.FramingExtensions4D.Forms.PartConfiguration.View;
using VelreTia.Wpf.Styles.Elements;

namespace VelreTia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout
{
  public class AdditionalOpeningOffsetOutterTabProvider : MouseMoveChangeImageTabBase
  {
    public AdditionalOpeningOffsetOutterTabProvider() 
    {
      TAG = "AdditionalOpeningOffsetTab";

      DisplayName = FramingLocalizationUtils.GetString("globalCaptionOuterSheating", "");

      BaseImagePath = @"pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\SheathingLayout\";
      BaseImageName = "Sheathing_LayoutTree_Tab2";
      
      // Builds Sheathing_LayoutTree_Tab2_2D.png and _3D.png in the layout folder.
      SetDefaultImages();
    }
    
    public void RefreshTabImages(SheathingConfigurationVM settings)
    {
    }
  }
}
