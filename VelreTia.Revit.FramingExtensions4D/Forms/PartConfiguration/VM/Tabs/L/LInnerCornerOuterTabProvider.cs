/*
 * Sets up the L-corner tab for outer sheathing at an inner corner. It shares its tag with the
 * other corner tabs and uses the Tab4 picture from its own folder.
 */
using VelreTia.Revit.FramingExtensions4D.Forms.PartConfiguration.View;
using VelreTia.Wpf.Styles.Elements;
using Ac.Mui;

namespace VelreTia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L
{
  public class LInnerCornerOuterTabProvider : MouseMoveChangeImageTabBase 
  {
    public bool IsModification { get; set; }
    
    public LInnerCornerOuterTabProvider() 
    {
      TAG = "PartConnectionSettingsWithSecondaryTab";

      DisplayName = Localization.GetString("globalCaptionInnerOuterSheating");
      BaseImagePath = @"pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\L\Inner-Corner-Outer-Sheating\";
      BaseImageName = "LConnectionTree_Tab4";
      // Folder and name must be set first, because the default 2D and 3D names are built from
      // them.
      SetDefaultImages();
    }
    
    public void RefreshTabImages(SheathingConfigurationVM settings)
    {
    }
  }
}
