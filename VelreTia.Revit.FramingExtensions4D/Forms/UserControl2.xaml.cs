/*
 * WPF user control whose code-behind only loads its XAML-defined content when it is constructed.
 */
using System.Windows;
using System.Windows.Controls;


namespace VelreTia.Revit.FramingExtensions4D.Forms
{
    /// <summary>
    /// Interaction logic for UserControl2.xaml
    /// </summary>
    public partial class UserControl2 : UserControl
    {
        public UserControl2()
        {
            InitializeComponent();
        }
    }
}
