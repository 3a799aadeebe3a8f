/*
 * Sets up the free-end end-connection tab, which shares its tag with the start-end tabs and uses
 * the Tab4 pictures from the Free-End-Outer folder.
 */
using Ac.Mui;

namespace VelreTia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.F
{
  public class FreeEndEndTabProvider : MouseMoveChangeImageTabBase
  {
    public FreeEndEndTabProvider()
    {
      TAG = "PartEndConnectionSettingsTab";

      DisplayName = Localization.GetString("globalCaptionFreeEndEndConnectionSheathing");
      BaseImagePath = @"pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\EndConnection\Free-End-Outer\";
      BaseImageName = "EndConnectionTree_Tab4";
      // Builds the default 2D and 3D names from the folder and image name set just before.
      SetDefaultImages();
    }

    public void RefreshTabImages(SheathingConfigurationVM settings)
    {
    }
  }
}
