/*
 * Sets up the CNC nailing tab: a fixed tag, one localization key for both the caption and the
 * group box caption, and the image folder and name for the base class.
 */
using VelreTia.Revit.FramingExtensions4D.Classes.Utils;
using VelreTia.Revit.FramingExtensions4D.Forms.PartConfiguration.View;
using VelreTia.Wpf.Styles.Elements;

namespace VelreTia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
  public class CncNailingTab : MouseMoveChangeImageTabBase
  {
    public CncNailingTab() 
    {
      TAG = "CncNailingTab";
      
      DisplayName = FramingLocalizationUtils.GetString("globalCaptionSheathingCncNailing", "");
      GroupBoxDisplayName = FramingLocalizationUtils.GetString("globalCaptionSheathingCncNailing", "");
      
      BaseImagePath = @"pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\CNC\";
      BaseImageName = "CNC_Nailing_Tab1";
      
      // This call must come after the two image fields, because the base class builds the picture
      // names from them.
      SetDefaultImages();
    }
  }
}
