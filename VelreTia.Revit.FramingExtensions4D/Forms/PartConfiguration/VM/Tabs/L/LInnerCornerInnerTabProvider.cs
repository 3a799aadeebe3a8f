/*
 * Sets up the L-corner tab for inner sheathing at an inner corner. Its tag is shared with the
 * other corner tabs, and its folder and the Tab2 picture set it apart.
 */
using VelreTia.Revit.FramingExtensions4D.Forms.PartConfiguration.View;
using VelreTia.Wpf.Styles.Elements;
using Ac.Mui;

namespace VelreTia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L
{
  public class LInnerCornerInnerTabProvider : MouseMoveChangeImageTabBase
  {
    public bool IsModification { get; set; }
    
    public LInnerCornerInnerTabProvider() 
    {
      TAG = "PartConnectionSettingsWithSecondaryTab";

      DisplayName = Localization.GetString("globalCaptionInnerInnerSheating");
      BaseImagePath = @"pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\L\Inner-Corner-Inner-Sheating\";
      BaseImageName = "LConnectionTree_Tab2";
      // Folder and name must be set first, because the default 2D and 3D names are built from
      // them.
      SetDefaultImages();
    }
    
    public void RefreshTabImages(SheathingConfigurationVM settings)
    {
    }
  }
}
