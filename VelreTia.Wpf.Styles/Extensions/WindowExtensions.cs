using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;

namespace VelreTia.Wpf.Extensions
{
    public static class WindowExtensions
    {
        private const int GWL_STYLE = -16;
        private const int WS_MAXIMIZEBOX = 0x10000;
        private const int WS_MINIMIZEBOX = 0x20000;

        [DllImport("user32.dll")]
        private static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        [DllImport("user32.dll")]
        private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        /// <summary>
        /// Takes the minimize and maximize buttons off the window's title bar. Needs the window's
        /// handle, so call it once the source is initialized.
        /// </summary>
        public static void HideMinimizeAndMaximizeButtons(this Window window)
        {
            IntPtr handle = new WindowInteropHelper(window).Handle;
            SetWindowLong(handle, GWL_STYLE, GetWindowLong(handle, GWL_STYLE) & ~WS_MAXIMIZEBOX & ~WS_MINIMIZEBOX);
        }
    }
}
