namespace VelreTia.Wpf.Extensions
{
    /// <summary>
    /// Created at start-up only so that the WPF extensions load then.
    /// </summary>
    public class WpfStylesPreload
    {
    }
}
