/*
 * Sets up the membrane nailing tab: a fixed tag, a localized caption with a default text, and the
 * MembraneNailing pictures from the CNC folder.
 */
using VelreTia.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using VelreTia.Revit.FramingExtensions4D.Classes.Utils;
using VelreTia.Revit.FramingExtensions4D.Forms.PartConfiguration.View;
using VelreTia.Wpf.Styles.Elements;

namespace VelreTia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
  public class MembraneNailingConfigTab : MouseMoveChangeImageTabBase
  {
    public MembraneNailingConfigTab()
    {
      TAG = "MembraneNailingConfigTab";

      DisplayName = FramingLocalizationUtils.GetString("globalCaptionMembraneNailing", "Membrane Nailing");

      BaseImagePath = @"pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\CNC\";
      BaseImageName = "MembraneNailing_Tab";

      // The base class builds MembraneNailing_Tab_2D.png and MembraneNailing_Tab_3D.png from the
      // two fields above.
      SetDefaultImages();
    }

    public void RefreshTabImages(AdvancedConfigVM settings)
    { }
  }
}
