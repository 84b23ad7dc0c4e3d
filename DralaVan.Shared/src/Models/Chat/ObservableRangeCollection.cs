using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;

namespace DralaVan.Shared.Models.Chat
{
    /// <summary>
    /// An ObservableCollection that adds, removes or replaces many items with one reset notification.
    /// </summary>
    public class ObservableRangeCollection<T> : ObservableCollection<T>
    {
        public ObservableRangeCollection()
        {
        }

        public ObservableRangeCollection(IEnumerable<T> collection) : base(collection)
        {
        }

        public void AddRange(IEnumerable<T> collection)
        {
            foreach (var item in collection)
                Items.Add(item);
            RaiseReset();
        }

        public void RemoveRange(IEnumerable<T> collection)
        {
            foreach (var item in collection.ToList())
                Items.Remove(item);
            RaiseReset();
        }

        public void ReplaceRange(IEnumerable<T> collection)
        {
            var items = collection.ToList();
            Items.Clear();
            foreach (var item in items)
                Items.Add(item);
            RaiseReset();
        }

        private void RaiseReset()
        {
            OnPropertyChanged(new PropertyChangedEventArgs(nameof(Count)));
            OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }
    }
}
