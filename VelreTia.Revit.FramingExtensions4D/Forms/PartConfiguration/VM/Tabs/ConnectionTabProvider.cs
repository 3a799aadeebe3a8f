/*
 * Sets up the T-connection tab for inner sheathing. Its tag is shared with the L and V corner
 * tabs, so the pictures from the T folder are what tell it apart.
 */
using VelreTia.Revit.FramingExtensions4D.Forms.PartConfiguration.View;
using VelreTia.Wpf.Styles.Elements;
using Ac.Mui;

namespace VelreTia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs
{
  public class ConnectionTabProvider : MouseMoveChangeImageTabBase
  {
    public bool IsModification { get; set; }
    
    public ConnectionTabProvider()
    {
      TAG = "PartConnectionSettingsWithSecondaryTab";

      DisplayName = Localization.GetString("globalCaptionTConnectionInnerSheating");
      BaseImagePath = @"pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\T\";
      BaseImageName = "TConnectionTree_Tab1";
      // This call is last, because the base class builds the names TConnectionTree_Tab1_2D.png and
      // _3D.png from the fields set above.
      SetDefaultImages();
    }
    
    public void RefreshTabImages(SheathingConfigurationVM settings)
    {
    }
  }
}
