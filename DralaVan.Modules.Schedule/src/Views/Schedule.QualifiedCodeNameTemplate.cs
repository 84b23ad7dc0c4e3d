/*
 * Builds a data template that shows each bound item as one label reading its Code, a dash, then
 * its Name. The label's style is looked up in the page's resources first, then in the
 * application's, and is left unset if neither holds a Style under the key.
 */
namespace DralaVan.Modules.Schedule.Views {
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    [global::Xamarin.Forms.Xaml.XamlCompilationAttribute(global::Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    [global::Xamarin.Forms.Xaml.XamlFilePathAttribute("Views/Schedule.xaml")]
    public partial class Schedule : global::Xamarin.Forms.ContentPage {
        private global::Xamarin.Forms.DataTemplate CreateCodeNameItemTemplate() {
            // The factory runs for each rendered item, so every item gets its own label and spans,
            // bound to that item's context.
            return new global::Xamarin.Forms.DataTemplate(() => {
                var label = new global::Xamarin.Forms.Label {
                    Style = FindStaticStyle("Body_Regular")
                };

                var formattedText = new global::Xamarin.Forms.FormattedString();

                var codeSpan = new global::Xamarin.Forms.Span();
                codeSpan.SetBinding(global::Xamarin.Forms.Span.TextProperty, "Code");
                formattedText.Spans.Add(codeSpan);

                // An item with Code "A1" and Name "Pump" shows "A1 - Pump".
                formattedText.Spans.Add(new global::Xamarin.Forms.Span { Text = " - " });

                var nameSpan = new global::Xamarin.Forms.Span();
                nameSpan.SetBinding(global::Xamarin.Forms.Span.TextProperty, "Name");
                formattedText.Spans.Add(nameSpan);

                label.FormattedText = formattedText;
                return label;
            });
        }

        private global::Xamarin.Forms.Style FindStaticStyle(string key) {
            object value;
            if (Resources != null && Resources.TryGetValue(key, out value)) {
                // A non-Style value under the key returns null here, without trying the
                // application resources.
                return value as global::Xamarin.Forms.Style;
            }
            var application = global::Xamarin.Forms.Application.Current;
            if (application != null && application.Resources != null && application.Resources.TryGetValue(key, out value)) {
                return value as global::Xamarin.Forms.Style;
            }
            return null;
        }
    }
}
