// Stand-in for Telerik's RadAutoComplete: an Entry holding Text (raising TextChanged), with the
// picked items kept in Tokens and shown with TokenTemplate; no suggestion list is drawn.
using System.Collections;
using System.Collections.ObjectModel;

namespace Telerik.Maui.Controls
{
    public enum AutoCompleteDisplayMode { Plain, Tokens }

    public class RadAutoComplete : ContentView
    {
        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(RadAutoComplete), null, BindingMode.TwoWay, propertyChanged: OnTextChanged);
        public static readonly BindableProperty PlaceholderProperty = BindableProperty.Create(nameof(Placeholder), typeof(string), typeof(RadAutoComplete));
        public static readonly BindableProperty PlaceholderColorProperty = BindableProperty.Create(nameof(PlaceholderColor), typeof(Color), typeof(RadAutoComplete));
        public static readonly BindableProperty BorderColorProperty = BindableProperty.Create(nameof(BorderColor), typeof(Color), typeof(RadAutoComplete));
        public static readonly BindableProperty DisplayModeProperty = BindableProperty.Create(nameof(DisplayMode), typeof(AutoCompleteDisplayMode), typeof(RadAutoComplete), AutoCompleteDisplayMode.Plain);
        public static readonly BindableProperty IsClearButtonVisibleProperty = BindableProperty.Create(nameof(IsClearButtonVisible), typeof(bool), typeof(RadAutoComplete), true);
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(RadAutoComplete));
        public static readonly BindableProperty ShowSuggestionViewProperty = BindableProperty.Create(nameof(ShowSuggestionView), typeof(bool), typeof(RadAutoComplete), true);
        public static readonly BindableProperty TextSearchPathProperty = BindableProperty.Create(nameof(TextSearchPath), typeof(string), typeof(RadAutoComplete));
        public static readonly BindableProperty TokenTemplateProperty = BindableProperty.Create(nameof(TokenTemplate), typeof(DataTemplate), typeof(RadAutoComplete), null, propertyChanged: (b, o, n) => BindableLayout.SetItemTemplate(((RadAutoComplete)b)._tokens, (DataTemplate)n));

        readonly FlexLayout _tokens = new() { Wrap = Microsoft.Maui.Layouts.FlexWrap.Wrap };

        public RadAutoComplete()
        {
            var entry = new Entry();
            entry.SetBinding(Entry.TextProperty, new Binding(nameof(Text), BindingMode.TwoWay, source: this));
            entry.SetBinding(Entry.PlaceholderProperty, new Binding(nameof(Placeholder), source: this));
            entry.SetBinding(Entry.PlaceholderColorProperty, new Binding(nameof(PlaceholderColor), source: this));
            BindableLayout.SetItemsSource(_tokens, Tokens);
            Content = new VerticalStackLayout { Children = { _tokens, entry } };
        }

        public event EventHandler<TextChangedEventArgs> TextChanged;

        public ObservableCollection<object> Tokens { get; } = new();

        public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }
        public string Placeholder { get => (string)GetValue(PlaceholderProperty); set => SetValue(PlaceholderProperty, value); }
        public Color PlaceholderColor { get => (Color)GetValue(PlaceholderColorProperty); set => SetValue(PlaceholderColorProperty, value); }
        public Color BorderColor { get => (Color)GetValue(BorderColorProperty); set => SetValue(BorderColorProperty, value); }
        public AutoCompleteDisplayMode DisplayMode { get => (AutoCompleteDisplayMode)GetValue(DisplayModeProperty); set => SetValue(DisplayModeProperty, value); }
        public bool IsClearButtonVisible { get => (bool)GetValue(IsClearButtonVisibleProperty); set => SetValue(IsClearButtonVisibleProperty, value); }
        public IEnumerable ItemsSource { get => (IEnumerable)GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }
        public bool ShowSuggestionView { get => (bool)GetValue(ShowSuggestionViewProperty); set => SetValue(ShowSuggestionViewProperty, value); }
        public string TextSearchPath { get => (string)GetValue(TextSearchPathProperty); set => SetValue(TextSearchPathProperty, value); }
        public DataTemplate TokenTemplate { get => (DataTemplate)GetValue(TokenTemplateProperty); set => SetValue(TokenTemplateProperty, value); }

        static void OnTextChanged(BindableObject b, object o, object n) =>
            ((RadAutoComplete)b).TextChanged?.Invoke(b, new TextChangedEventArgs((string)o, (string)n));
    }
}
