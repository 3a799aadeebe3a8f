/*
 * WPF window exposing a single bindable EndType property, which starts as _0Y2X and raises
 * PropertyChanged each time it is set.
 */
using VelreTia.Revit.FramingExtensions4D.FramingJoins;
using CsvHelper.Configuration.Attributes;
using Microsoft.Win32;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace VelreTia.Revit.FramingExtensions4D.Forms

{
    /// <summary>
    /// Interaction logic for UserControl1.xaml
    /// </summary>
    public partial class UserControl1 : Window, INotifyPropertyChanged
    {
        public UserControl1()
        {
            InitializeComponent();
        }



        public event PropertyChangedEventHandler? PropertyChanged;

        /// <summary>
        /// Raises the event only when there is at least one subscriber.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private FrameEndType _endType = FrameEndType._0Y2X;
        public FrameEndType EndType
        {
            get { return _endType; }
            set
            {
                // No equality check, so setting the same value still raises a change notification.
                _endType = value;
                RaisePropertyChanged("EndType");
            }
        }
    }
}
