using DralaVan.Shared.Models.ConversationalAssistant;

namespace DralaVan.Shared.Controls
{
    /// <summary>
    /// A link that opens the assistant tab from a page; Context tells the assistant where it was
    /// called from.
    /// </summary>
    public class SparklesLink : ContentView
    {
        public static readonly BindableProperty LinkTextProperty =
            BindableProperty.Create(nameof(LinkText), typeof(string), typeof(SparklesLink), null);
        public static readonly BindableProperty ContextProperty =
            BindableProperty.Create(nameof(Context), typeof(ConversationalAssistantContext), typeof(SparklesLink), null);

        public string LinkText { get => (string)GetValue(LinkTextProperty); set => SetValue(LinkTextProperty, value); }
        public ConversationalAssistantContext Context { get => (ConversationalAssistantContext)GetValue(ContextProperty); set => SetValue(ContextProperty, value); }

        public SparklesLink()
        {
            var label = new Label { AutomationId = "sparklesLink" };
            label.SetBinding(Label.TextProperty, new Binding(nameof(LinkText), source: this));
            var tap = new TapGestureRecognizer();
            tap.Tapped += async (s, e) =>
                await Shell.Current.GoToAsync("//ZallariaAssistant", new Dictionary<string, object> { { "context", Context } });
            label.GestureRecognizers.Add(tap);
            Content = label;
        }
    }
}
