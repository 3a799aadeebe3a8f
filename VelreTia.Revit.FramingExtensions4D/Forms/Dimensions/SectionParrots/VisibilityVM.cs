/*
 * Holds which view sides (front, side, back) are shown for section dimensioning, and raises a
 * change notification for each. SettingsChangeed keeps front switched on and locked whenever side
 * or back is on. The object can be duplicated with the copy constructor or with GetCopy.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace VelreTia.Revit.FramingExtensions4D.Forms.Dimensions.SectionParrots
{
    public class VisibilityVM : INotifyPropertyChanged
    {
        public VisibilityVM()
        {

        }

        /// <summary>
        /// Copies only the three side flags. The precast flag and the front lock flag keep their
        /// defaults.
        /// </summary>
        public VisibilityVM(VisibilityVM from)
        {
            Back = from.Back;
            Front = from.Front;
            Side = from.Side;
        }

        bool _back;
        public bool Front
        {
            get => _front;
            set
            {
                _front = value;
                OnPropertyChanged("Front");
            }
        }

        bool _front = true;

        public bool Side
        {
            get => _side;
            set
            {
                _side = value;
                OnPropertyChanged("Side");
            }
        }

        private bool _side = true;
        

        public bool Back
        {
            get => _back;
            set
            {
                _back = value;
                OnPropertyChanged("Back");
            }
        }

        public bool IncludePrecastConcreateToConreate { get; set; } = false;
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        private bool _isMainGeomentryFrontEnabled = true;
        [XmlIgnore]
        public bool IsMainGeomentryFrontReadOnly
        {
            get => _isMainGeomentryFrontEnabled;
            set
            {
                _isMainGeomentryFrontEnabled = value;
                OnPropertyChanged(nameof(IsMainGeomentryFrontReadOnly));
            }
        }

        public void SettingsChangeed(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                // Example: with Side true and Front false, the lock flag is set to true and Front
                // is turned on. With Side and Back both off, only the lock flag is cleared and
                // Front is left as it is. Each guard writes only when the value differs, so a
                // handler attached to this object's own PropertyChanged settles after one nested
                // pass.
                if(!Side && ! Back)
                {
                    if (IsMainGeomentryFrontReadOnly)
                    {
                        IsMainGeomentryFrontReadOnly = false;
                    }
                }
                else
                {
                    if (!IsMainGeomentryFrontReadOnly)
                    {
                        IsMainGeomentryFrontReadOnly = true;
                    }

                    if (!Front)
                    {
                        Front = true;
                    }
                }
            }
            catch (Exception)
            {
                
            }
        }

        public VisibilityVM GetCopy()
        {
            // MemberwiseClone copies every field, including the lock flag, the precast flag and
            // the PropertyChanged delegate, so the copy notifies the same subscribers.
            return (VisibilityVM)MemberwiseClone();
        }
    }
}
