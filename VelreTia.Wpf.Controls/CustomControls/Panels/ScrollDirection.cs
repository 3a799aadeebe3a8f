/*
 * Lists the two axes, vertical and horizontal, along which scrolling runs.
 */
namespace VelreTia.Wpf.Controls.CustomControls.Panels {
    public enum ScrollDirection {
        Vertical,
        Horizontal
    }
}
