namespace VelreTia.Microsoft.Xaml.Behaviors.Media
{
    /// <summary>
    /// The behaviours' sound action; the preloader creates one so that the behaviours load at
    /// start-up.
    /// </summary>
    public class PlaySoundAction
    {
    }
}
