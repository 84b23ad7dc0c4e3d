// Stand-in for MAUI's Map control: no map is drawn here; the map lists its pins plainly (label and
// address), takes pins from Pins or from ItemsSource through ItemTemplate, and keeps the region
// it was moved to.
using System.Collections;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using Microsoft.Maui.Maps;

namespace Microsoft.Maui.Maps
{
    public readonly struct Distance
    {
        Distance(double meters) => Meters = meters;
        public double Meters { get; }
        public static Distance FromMeters(double meters) => new(meters);
    }

    public class MapSpan
    {
        MapSpan(Location center, Distance radius)
        {
            Center = center;
            Radius = radius;
        }

        public Location Center { get; }
        public Distance Radius { get; }

        public static MapSpan FromCenterAndRadius(Location center, Distance radius) => new(center, radius);
    }
}

namespace Microsoft.Maui.Controls.Maps
{
    public enum PinType { Generic, Place, SavedPin, SearchResult }

    public class Pin : Element
    {
        public static readonly BindableProperty LabelProperty = BindableProperty.Create(nameof(Label), typeof(string), typeof(Pin), default(string));
        public static readonly BindableProperty AddressProperty = BindableProperty.Create(nameof(Address), typeof(string), typeof(Pin), default(string));
        public static readonly BindableProperty LocationProperty = BindableProperty.Create(nameof(Location), typeof(Location), typeof(Pin), default(Location));
        public static readonly BindableProperty TypeProperty = BindableProperty.Create(nameof(Type), typeof(PinType), typeof(Pin), PinType.Place);

        public string Label { get => (string)GetValue(LabelProperty); set => SetValue(LabelProperty, value); }
        public string Address { get => (string)GetValue(AddressProperty); set => SetValue(AddressProperty, value); }
        public Location Location { get => (Location)GetValue(LocationProperty); set => SetValue(LocationProperty, value); }
        public PinType Type { get => (PinType)GetValue(TypeProperty); set => SetValue(TypeProperty, value); }
    }

    public class Map : ContentView
    {
        public static readonly BindableProperty IsShowingUserProperty = BindableProperty.Create(nameof(IsShowingUser), typeof(bool), typeof(Map), false);
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(Map), null,
            propertyChanged: (b, o, n) => ((Map)b).OnItemsSourceChanged((IEnumerable)o, (IEnumerable)n));
        public static readonly BindableProperty ItemTemplateProperty = BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(Map), null,
            propertyChanged: (b, o, n) => ((Map)b).CreatePinsFromItems());

        readonly VerticalStackLayout _list = new();

        public Map()
        {
            Pins.CollectionChanged += (s, e) => ShowPins();
            Content = _list;
        }

        public ObservableCollection<Pin> Pins { get; } = new();

        public MapSpan VisibleRegion { get; private set; }

        public bool IsShowingUser { get => (bool)GetValue(IsShowingUserProperty); set => SetValue(IsShowingUserProperty, value); }
        public IEnumerable ItemsSource { get => (IEnumerable)GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }
        public DataTemplate ItemTemplate { get => (DataTemplate)GetValue(ItemTemplateProperty); set => SetValue(ItemTemplateProperty, value); }

        public void MoveToRegion(MapSpan mapSpan) => VisibleRegion = mapSpan;

        void OnItemsSourceChanged(IEnumerable oldValue, IEnumerable newValue)
        {
            if (oldValue is INotifyCollectionChanged oldItems) oldItems.CollectionChanged -= OnItemsChanged;
            if (newValue is INotifyCollectionChanged newItems) newItems.CollectionChanged += OnItemsChanged;
            CreatePinsFromItems();
        }

        void OnItemsChanged(object sender, NotifyCollectionChangedEventArgs e) => CreatePinsFromItems();

        void CreatePinsFromItems()
        {
            if (ItemsSource == null || ItemTemplate == null) return;
            Pins.Clear();
            foreach (var item in ItemsSource)
            {
                var template = ItemTemplate is DataTemplateSelector selector ? selector.SelectTemplate(item, this) : ItemTemplate;
                if (template.CreateContent() is Pin pin)
                {
                    pin.BindingContext = item;
                    Pins.Add(pin);
                }
            }
        }

        void ShowPins()
        {
            _list.Children.Clear();
            foreach (var pin in Pins)
            {
                var label = new Label();
                label.SetBinding(Label.TextProperty, new Binding(nameof(Pin.Label), source: pin));
                var address = new Label();
                address.SetBinding(Label.TextProperty, new Binding(nameof(Pin.Address), source: pin));
                _list.Children.Add(label);
                _list.Children.Add(address);
            }
        }
    }
}
