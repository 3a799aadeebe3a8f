/*
 * Code-behind for a WPF window that runs a preload step and then loads its XAML markup.
 */
using VelreTia.Wpf.Preload;
using System.Windows;
using System.Windows.Controls;

namespace VelreTia.Revit.FramingExtensions4D.Classes.Library.View
{
    /// <summary>
    /// Interaction logic for MultiSelectWindow.xaml
    /// </summary>
    public partial class MultiSelectWindow : Window
    {
        public MultiSelectWindow()
        {
            // Called before InitializeComponent so that whatever it loads is in place before the
            // markup is parsed.
            Preloader.Load();
            InitializeComponent();
        }
    }
}
