/*
 * Sets up an exterior sheathing nailing tab whose captions the caller chooses, which lets one
 * class appear under different titles. It shares the CNC nailing pictures with the other nailing
 * tabs.
 */
using VelreTia.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using VelreTia.Revit.FramingExtensions4D.Classes.Utils;
using VelreTia.Revit.FramingExtensions4D.Forms.PartConfiguration.View;
using VelreTia.Wpf.Styles.Elements;

namespace VelreTia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
  public class ExteriorSheatingNailingTab : MouseMoveChangeImageTabBase
  {
    public ExteriorSheatingNailingTab(string displayNameMlCode, string displayNameDefault, string groupBoxNameMlCode, string groupBoxNameDefault) 
    {
      TAG = "ExteriorSheatingNailingTab";
      
      // Each caption is looked up by a caller-given key, and the matching caller-given default
      // text is passed along with it.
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
