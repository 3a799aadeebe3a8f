/*
 * Sets up the L-corner tab for outer sheathing at an outer corner. It shares its tag with the
 * other corner tabs and uses the Tab3 picture from its own folder.
 */
using VelreTia.Revit.FramingExtensions4D.Forms.PartConfiguration.View;
using VelreTia.Wpf.Styles.Elements;
using Ac.Mui;

namespace VelreTia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L
{
  public class LOuterCornerOuterTabProvider : MouseMoveChangeImageTabBase
  {
    public bool IsModification { get; set; }    
    
    public LOuterCornerOuterTabProvider() 
    {
      TAG = "PartConnectionSettingsWithSecondaryTab";
      
      DisplayName = Localization.GetString("globalCaptionOuterOutterSheating");
      BaseImagePath = @"pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\L\Outer-Corner-Outer-Sheating\";
      BaseImageName = "LConnectionTree_Tab3";
      // Folder and name must be set first, because the default 2D and 3D names are built from
      // them.
      SetDefaultImages();
    }
    
    public void RefreshTabImages(SheathingConfigurationVM settings)
    {
    }
  }
}
