/*
 * Exposes a combo box's list of items and its selected value to WPF binding. Both properties store
 * the new value through SetProperty, which raises PropertyChanged with the property's name so
 * bound controls refresh. CurrentItem is virtual so that a subclass can react to a selection or
 * alter it.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace VelreTia.CommonControls.UI
{
    /// <summary>
    /// A combo box's choices and the chosen value.
    /// </summary>
    public class ComboBoxVm<T> : INotifyPropertyChanged
    {
        private ObservableCollection<DisplayModel.DisplayModel<T>> _availableItems;
        private T _currentItem;

        public ObservableCollection<DisplayModel.DisplayModel<T>> AvailableItems
        {
            get => _availableItems;
            set => SetProperty(ref _availableItems, value);
        }

        public virtual T CurrentItem
        {
            get => _currentItem;
            set => SetProperty(ref _currentItem, value);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The event is raised on every assignment, even when the new value equals the old one.
        /// CallerMemberName fills in the calling property's name.
        /// </summary>
        protected void SetProperty<TValue>(ref TValue field, TValue value, [CallerMemberName] string propertyName = null)
        {
            field = value;
            OnPropertyChanged(propertyName);
        }

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
