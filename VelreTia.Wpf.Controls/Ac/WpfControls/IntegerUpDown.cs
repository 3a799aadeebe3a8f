using System.Windows.Controls;

namespace Ac.WpfControls
{
    /// <summary>
    /// An input for whole numbers with up and down buttons.
    /// </summary>
    public class IntegerUpDown : Control
    {
    }
}
