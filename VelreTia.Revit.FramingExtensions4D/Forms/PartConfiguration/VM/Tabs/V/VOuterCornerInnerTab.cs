/*
 * Sets up the V-corner tab for inner sheathing at an outer corner. It reuses the
 * LConnectionTree_Tab1 picture name, but from the V folder.
 */
using VelreTia.Revit.FramingExtensions4D.Forms.PartConfiguration.View;
using VelreTia.Wpf.Styles.Elements;
using Ac.Mui;

namespace VelreTia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.V
{
  public class VOuterCornerInnerTab : MouseMoveChangeImageTabBase 
  {
    public bool IsModification { get; set; }
    
    public VOuterCornerInnerTab() 
    {
      TAG = "PartConnectionSettingsWithSecondaryTab";
      
      DisplayName = Localization.GetString("globalCaptionOuterInnerSheating");
      BaseImagePath = @"pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\V\Outer-Corner-Inner-Sheating\";
      BaseImageName = "LConnectionTree_Tab1";
      // Default pictures resolve under the V folder set just above.
      SetDefaultImages();
    }
  }
}
