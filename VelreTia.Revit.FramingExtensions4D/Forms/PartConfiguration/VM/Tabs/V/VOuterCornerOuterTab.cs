/*
 * Sets up the V-corner tab for outer sheathing at an outer corner. It reuses the
 * LConnectionTree_Tab3 picture name, but from the V folder.
 */
using VelreTia.Revit.FramingExtensions4D.Forms.PartConfiguration.View;
using VelreTia.Wpf.Styles.Elements;
using Ac.Mui;

namespace VelreTia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.V
{
  public class VOuterCornerOuterTab : MouseMoveChangeImageTabBase
  {
    public bool IsModification { get; set; }    
    
    public VOuterCornerOuterTab() 
    {
      TAG = "PartConnectionSettingsWithSecondaryTab";
      
      DisplayName = Localization.GetString("globalCaptionOuterOutterSheating");
      BaseImagePath = @"pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\V\Outer-Corner-Outer-Sheating\";
      BaseImageName = "LConnectionTree_Tab3";
      // Default pictures resolve under the V folder set just above.
      SetDefaultImages();
    }
  }
}
