/*
 * Sets up an interior sheathing nailing tab with caller-chosen captions. It differs from the
 * exterior tab only in its TAG, and both use the same CNC nailing pictures.
 */
using VelreTia.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using VelreTia.Revit.FramingExtensions4D.Classes.Utils;
using VelreTia.Revit.FramingExtensions4D.Forms.PartConfiguration.View;
using VelreTia.Wpf.Styles.Elements;

namespace VelreTia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
  public class InteriorSheatingNailingTab : MouseMoveChangeImageTabBase
  {
    public InteriorSheatingNailingTab(string displayNameMlCode, string displayNameDefault, string groupBoxNameMlCode, string groupBoxNameDefault) 
    {
      TAG = "InteriorSheatingNailingTab";
      
      // Caption and group box caption each have their own key and default, so they can differ from
      // each other.
      DisplayName = FramingLocalizationUtils.GetString(displayNameMlCode, displayNameDefault);
      GroupBoxDisplayName = FramingLocalizationUtils.GetString(groupBoxNameMlCode, groupBoxNameDefault);

      BaseImagePath = @"pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\CNC\";
      BaseImageName = "CNC_Nailing_Tab1";
      
      SetDefaultImages();
    }
    
    public void RefreshTabImages(AdvancedConfigVM settings)
    {}
  }
}
