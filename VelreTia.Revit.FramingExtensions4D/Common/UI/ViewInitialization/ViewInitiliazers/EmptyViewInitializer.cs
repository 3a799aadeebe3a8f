using System.Windows;

namespace VelreTia.Common.UI.ViewInitialization.ViewInitiliazers
{
    /// <summary>
    /// Does nothing to the view.
    /// </summary>
    public class EmptyViewInitializer : IViewInitializer
    {
        public void InitializeView(Window view)
        {
        }
    }
}
