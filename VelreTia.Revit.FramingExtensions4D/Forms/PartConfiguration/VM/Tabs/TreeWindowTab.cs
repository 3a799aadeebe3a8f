/*
 * A plain tree tab that only carries a caller-given caption and tag, with no pictures or add and
 * remove actions.
 */
using VelreTia.CommonControls.UI.TreeConfiguration.Classes;
using VelreTia.Wpf.Extensions.EventsHandlers;
using VelreTia.Wpf.Extensions.EventsHandlers.WeakAction;

namespace VelreTia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs
{
  public class TreeWindowTab : TreeViewTabProviderBase
  {
    public TreeWindowTab(string displayName, string tag)
    {
      TAG = tag;
      DisplayName = displayName;
    }
  }
}
