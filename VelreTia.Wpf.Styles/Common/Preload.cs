namespace VelreTia.Wpf.Common
{
    /// <summary>
    /// Created at start-up only so that the common WPF code loads then.
    /// </summary>
    public class Preload
    {
    }
}
