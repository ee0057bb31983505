using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using MiveLia.CommonControls.UI.DisplayModel;

namespace MiveLia.CommonControls.UI
{
    /// <summary>
    /// View model of a combobox: the items it offers and the selected value.
    /// </summary>
    public class ComboBoxVm<T> : INotifyPropertyChanged
    {
        private ObservableCollection<DisplayModel<T>> _availableItems;
        private T _currentItem;

        public ObservableCollection<DisplayModel<T>> AvailableItems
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

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Stores a changed value and raises PropertyChanged for it.
        /// </summary>
        protected bool SetProperty<TValue>(ref TValue field, TValue value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<TValue>.Default.Equals(field, value))
            {
                return false;
            }
            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }
    }
}

namespace MiveLia.CommonControls.UI.DisplayModel
{
    /// <summary>
    /// An item as a list shows it: its id, its display name and the value it stands for.
    /// </summary>
    public class DisplayModel<T>
    {
        public string Id { get; }
        public string Name { get; }
        public T Value { get; }

        public DisplayModel(string id, string name, T value)
        {
            Id = id;
            Name = name;
            Value = value;
        }
    }
}
