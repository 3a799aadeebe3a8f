/*
 * Binds one view side (front, back or side) of a dimensioning setting. It records whether
 * dimensions are created for that side and whether they join across positions, and gives each side
 * a localized label.
 */
using System.ComponentModel;
using System.Xml.Serialization;
using VelreTia.Revit.FramingExtensions4D.Annotations;
using VelreTia.Revit.FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure.CutParser.Model;

namespace VelreTia.Revit.FramingExtensions4D.Forms.Dimensions
{
    public class DimensionSideAndJoinBetweenItem : INotifyPropertyChanged
    {
        /// <summary>
        /// This is a public field, so changing it raises no change notification and a bound Name
        /// label does not refresh.
        /// </summary>
        public DimensionElementsInViewPosition Position;
        private bool _createDimensions;
        public bool CreateDimensions
        {
            get => _createDimensions;
            set
            {
                _createDimensions = value;
                OnPropertyChanged(nameof(CreateDimensions));
            }
        }

        /// <summary>
        /// Unlike CreateDimensions, this auto-property raises no PropertyChanged event.
        /// </summary>
        public bool JoinDimensionsBetweenPositions { get; set; }

        [XmlIgnore]
        public string Name
        {
            get
            {
                // Known positions map to localization keys, and any other value shows its enum
                // name. The label is not serialized because it is derived from Position.
                switch (Position)
                {
                    case DimensionElementsInViewPosition.Front:
                        {
                            return Ac.Mui.Localization.GetString("labelFrontElementsInView");
                        }
                    case DimensionElementsInViewPosition.Back:
                        {
                            return Ac.Mui.Localization.GetString("labelBackElementsInView");
                        }
                    case DimensionElementsInViewPosition.Side:
                        {
                            return Ac.Mui.Localization.GetString("labelSideElementsInView");
                        }
                    default:
                        return Position.ToString();
                }
            }
        }


        public event PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
