/*
 * Sets up the start-end connection tab for inner sheathing. It shares its tag with the other
 * end-connection tabs, and its folder and Tab1 picture set it apart.
 */
using VelreTia.Wpf.Styles.Elements;
using Ac.Mui;

namespace VelreTia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.F
{
  public class FreeStartEndInner : MouseMoveChangeImageTabBase
  {
    public FreeStartEndInner()
    {
      TAG = "PartEndConnectionSettingsTab";

      DisplayName = Localization.GetString("globalCaptionStartEndConnectionInnerSheathing");
      BaseImagePath = @"pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\EndConnection\Start-End-Connection-Inner\";
      BaseImageName = "EndConnectionTree_Tab1";
      // Builds the default pictures from the folder and name set just before.
      SetDefaultImages();
    }
    
    public void RefreshTabImages(SheathingConfigurationVM settings)
    {
    }
  }
}
