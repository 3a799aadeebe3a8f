/*
 * Sets up the V-corner tab for inner sheathing at an inner corner. It reuses the
 * LConnectionTree_Tab2 picture name, but from the V folder.
 */
using VelreTia.Revit.FramingExtensions4D.Forms.PartConfiguration.View;
using VelreTia.Wpf.Styles.Elements;
using Ac.Mui;

namespace VelreTia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.V
{
  public class VInnerCornerInnerTab : MouseMoveChangeImageTabBase
  {
    public bool IsModification { get; set; }
    
    public VInnerCornerInnerTab() 
    {
      TAG = "PartConnectionSettingsWithSecondaryTab";

      DisplayName = Localization.GetString("globalCaptionInnerInnerSheating");
      BaseImagePath = @"pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\V\Inner-Corner-Inner-Sheating\";
      BaseImageName = "LConnectionTree_Tab2";
      // Default pictures resolve under the V folder set just above.
      SetDefaultImages();
    }
  }
}
