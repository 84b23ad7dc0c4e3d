namespace DralaVan.Shared.Controls
{
    /// <summary>
    /// What an empty list shows (a list's EmptyView): its Message.
    /// </summary>
    public class EmptyListControl : ContentView
    {
        public static readonly BindableProperty MessageProperty =
            BindableProperty.Create(nameof(Message), typeof(string), typeof(EmptyListControl), null);

        public string Message { get => (string)GetValue(MessageProperty); set => SetValue(MessageProperty, value); }

        public EmptyListControl()
        {
            var label = new Label { HorizontalTextAlignment = TextAlignment.Center, VerticalOptions = LayoutOptions.Center };
            label.SetBinding(Label.TextProperty, new Binding(nameof(Message), source: this));
            Content = label;
        }
    }
}
