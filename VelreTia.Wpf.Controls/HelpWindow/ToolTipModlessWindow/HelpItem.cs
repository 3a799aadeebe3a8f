namespace VelreTia.HelpWindow.ToolTipModlessWindow
{
    /// <summary>
    /// One entry of the modeless help window; the preloader creates one so that the help window
    /// loads at start-up.
    /// </summary>
    public class HelpItem
    {
    }
}
