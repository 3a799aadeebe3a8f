using System.Windows;

namespace VelreTia.Common.UI.ViewInitialization
{
    /// <summary>
    /// Prepares a window after its XAML has loaded.
    /// </summary>
    public interface IViewInitializer
    {
        void InitializeView(Window view);
    }
}
