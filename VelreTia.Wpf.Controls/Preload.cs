namespace VelreTia.Wpf.Controls
{
    /// <summary>
    /// Created at start-up only so that this assembly loads then.
    /// </summary>
    public class Preload
    {
    }
}
