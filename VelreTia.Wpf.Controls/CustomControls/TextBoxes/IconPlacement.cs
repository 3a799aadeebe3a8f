/*
 * Lists the two sides, left or right, where an icon sits.
 */
namespace VelreTia.Wpf.Controls.CustomControls.TextBoxes;

public enum IconPlacement
{
    Left,
    Right
}
