/*
 * Sets up the L-corner tab for inner sheathing at an outer corner. It shares its tag with the
 * other corner tabs and uses the Tab1 picture from its own folder.
 */
using VelreTia.Revit.FramingExtensions4D.Forms.PartConfiguration.View;
using VelreTia.Wpf.Styles.Elements;
using Ac.Mui;

namespace VelreTia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L
{
  public class LOutterCornerInnerTabProvider : MouseMoveChangeImageTabBase
  {
    public bool IsModification { get; set; }
    
    public LOutterCornerInnerTabProvider() 
    {
      TAG = "PartConnectionSettingsWithSecondaryTab";

      DisplayName = Localization.GetString("globalCaptionOuterInnerSheating");
      BaseImagePath = @"pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\L\Outer-Corner-Inner-Sheating\";
      BaseImageName = "LConnectionTree_Tab1";
      // Folder and name must be set first, because the default 2D and 3D names are built from
      // them.
      SetDefaultImages();
    }
    
    public void RefreshTabImages(SheathingConfigurationVM settings) 
    {
    }
  }
}
