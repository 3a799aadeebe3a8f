namespace VelreTia.Wpf.Styles
{
    /// <summary>
    /// Created at start-up only so that this assembly loads then.
    /// </summary>
    public class WpfStylesPreload
    {
    }
}
