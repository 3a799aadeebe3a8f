/*
 * Lists spacing choices: none, uniform, between items only, or ends only.
 */
namespace VelreTia.Wpf.Controls.CustomControls.Panels {
    public enum SpacingMode {
        None,
        Uniform,
        BetweenItemsOnly,
        StartAndEndOnly
    }
}
