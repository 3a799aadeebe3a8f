/*
 * Sets up the V-corner tab for outer sheathing at an inner corner. It reuses the
 * LConnectionTree_Tab4 picture name, but from the V folder.
 */
using VelreTia.Revit.FramingExtensions4D.Forms.PartConfiguration.View;
using VelreTia.Wpf.Styles.Elements;
using Ac.Mui;

namespace VelreTia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.V
{
  public class VInnerCornerOuterTab : MouseMoveChangeImageTabBase 
  {
    public bool IsModification { get; set; }
    
    public VInnerCornerOuterTab() 
    {
      TAG = "PartConnectionSettingsWithSecondaryTab";

      DisplayName = Localization.GetString("globalCaptionInnerOuterSheating");
      BaseImagePath = @"pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\V\Inner-Corner-Outer-Sheating\";
      BaseImageName = "LConnectionTree_Tab4";
      // Default pictures resolve under the V folder set just above.
      SetDefaultImages();
    }
  }
}
