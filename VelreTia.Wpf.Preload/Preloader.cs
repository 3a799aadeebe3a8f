/*
 * Creates and discards one object of each listed type, so the runtime loads and initializes those
 * types when Load is called instead of at their first real use.
 */
namespace VelreTia.Wpf.Preload
{
    public static class Preloader
    {
        public static void Load()
        {
            new VelreTia.Wpf.Extensions.WpfStylesPreload();
            new VelreTia.Wpf.Styles.WpfStylesPreload();
            new VelreTia.Wpf.Controls.Preload();
            new VelreTia.Wpf.Common.Preload();
            new Ac.WpfControls.IntegerUpDown();
            new VelreTia.TreeListViewControl.TreeListViewCustom.TextChangedBehavior();
            new VelreTia.HelpWindow.ToolTipModlessWindow.HelpItem();
            new VelreTia.Microsoft.Xaml.Behaviors.Media.PlaySoundAction();
            // The result of this call is discarded.
            VelreTia.DataAnalytics.TelemetryEvent.Create("dummy", "dummy", 1);
        }
    }
}
