/*
 * Keeps a PropertyChanged subscription on each notifying item it holds, adding it as items arrive
 * and removing it as they leave, and passes each item's change on through ItemPropertyChanged with
 * the item as sender.
 */
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;

namespace CyriZa.Wpf.Extensions.ObservableCollections
{
    /// <summary>
    /// Observable collection that also reports a property change of any item it holds, with the item as sender.
    /// </summary>
    public class ObservableCollectionEx<T> : ObservableCollection<T>
    {
        public event PropertyChangedEventHandler? ItemPropertyChanged;

        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            if (e.OldItems != null)
                foreach (var item in e.OldItems)
                    if (item is INotifyPropertyChanged notifying)
                        notifying.PropertyChanged -= OnItemPropertyChanged;
            if (e.NewItems != null)
                foreach (var item in e.NewItems)
                    if (item is INotifyPropertyChanged notifying)
                        notifying.PropertyChanged += OnItemPropertyChanged;

            // Handlers are wired before the base raises CollectionChanged, so listeners already
            // receive changes from newly added items.
            base.OnCollectionChanged(e);
        }

        /// <summary>
        /// A Reset event carries no old items, so clearing must unhook every item here before the
        /// base empties the list.
        /// </summary>
        protected override void ClearItems()
        {
            foreach (var item in Items)
                if (item is INotifyPropertyChanged notifying)
                    notifying.PropertyChanged -= OnItemPropertyChanged;

            base.ClearItems();
        }

        private void OnItemPropertyChanged(object sender, PropertyChangedEventArgs e) => ItemPropertyChanged?.Invoke(sender, e);
    }
}
