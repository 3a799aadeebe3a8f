/*
 * Sets up the start-end connection tab for outer sheathing. It shares its tag with the other
 * end-connection tabs and uses the Tab2 picture from its own folder.
 */
using VelreTia.Wpf.Styles.Elements;
using Ac.Mui;

namespace VelreTia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.F
{
  public class FreeStartEndOuter : MouseMoveChangeImageTabBase
  {
    public FreeStartEndOuter()
    {
      TAG = "PartEndConnectionSettingsTab";

      DisplayName = Localization.GetString("globalCaptionStartEndConnectionOuterSheathing");
      BaseImagePath = @"pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\EndConnection\Start-End-Connection-Outer\";
      BaseImageName = "EndConnectionTree_Tab2";
      // Builds the default pictures from the folder and name set just before.
      SetDefaultImages();
    }

    public void RefreshTabImages(SheathingConfigurationVM settings)
    {
    }
  }
}
