using System.Collections.ObjectModel;
using CyriZa.CommonControls.UI.DisplayModel;

namespace CyriZa.CommonControls.UI
{
    /// <summary>
    /// A combo box's choices and its current choice; a derived class decides where the choice is kept.
    /// </summary>
    public abstract class ComboBoxVm<T> : ObservableObject
    {
        private ObservableCollection<DisplayModel<T>> _availableItems = new ObservableCollection<DisplayModel<T>>();

        public ObservableCollection<DisplayModel<T>> AvailableItems { get => _availableItems; set => SetProperty(ref _availableItems, value); }

        public abstract T CurrentItem { get; set; }
    }
}
