// Stand-in for Syncfusion's SfListView: a CollectionView whose tapped (selected) item is raised
// as ItemTapped with the item as DataItem.
namespace Syncfusion.Maui.ListView
{
    public class ItemTappedEventArgs : EventArgs
    {
        public ItemTappedEventArgs(object dataItem) => DataItem = dataItem;
        public object DataItem { get; }
    }

    public class SfListView : CollectionView
    {
        public SfListView()
        {
            SelectionMode = SelectionMode.Single;
            SelectionChanged += (s, e) =>
            {
                if (SelectedItem == null) return;
                var item = SelectedItem;
                SelectedItem = null;
                ItemTapped?.Invoke(this, new ItemTappedEventArgs(item));
            };
        }

        public event EventHandler<ItemTappedEventArgs> ItemTapped;
    }
}
