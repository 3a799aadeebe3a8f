/*
 * Sets up the position marking tab for nailers with a fixed tag, a localized caption and the
 * NailersMarking pictures from the CNC image folder.
 */
using VelreTia.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using VelreTia.Revit.FramingExtensions4D.Classes.Utils;
using VelreTia.Wpf.Styles.Elements;

namespace VelreTia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
  public class NailersMarkingConfigTabProvider : MouseMoveChangeImageTabBase
  {
    public NailersMarkingConfigTabProvider()
    {
      TAG = "NailersMarkingConfigTab";

      DisplayName = FramingLocalizationUtils.GetString("globalCaptionNailersMarking", "Position Marking");

      BaseImagePath = @"pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\CNC\";
      BaseImageName = "NailersMarking_Tab";

      // Must follow the folder and name fields, which SetDefaultImages reads.
      SetDefaultImages();
    }

    public void RefreshTabImages(AdvancedConfigVM settings)
    { }
  }
}
