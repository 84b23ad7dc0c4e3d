/*
 * Builds in code the data template for a labor category item on this page: a tag-styled category
 * name, a header reading code, dash and name, and a one-unit gray divider. Styles and colors are
 * looked up by key through a helper that checks the page's own resources before the application's.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DralaVan.Modules.Schedule.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PickUpOpenShiftRequestDetailsView : ContentPage
    {
        private DataTemplate CreateLaborCategoryTemplate()
        {
            // The factory runs each time the template is instantiated, so each item gets its own
            // controls bound to its binding context.
            return new DataTemplate(() =>
            {
                var layout = new Xamarin.Forms.StackLayout();
                layout.Spacing = 2d;

                var laborCategoryName = new Xamarin.Forms.Label();
                laborCategoryName.SetBinding(Xamarin.Forms.Label.TextProperty, "LaborCategoryName");
                laborCategoryName.Style = (Style)FindStaticResource("Tag");
                laborCategoryName.Padding = new Thickness(0d, 12d, 0d, 0d);
                layout.Children.Add(laborCategoryName);

                var header = new Xamarin.Forms.Label();
                header.Style = (Style)FindStaticResource("Body_Regular");
                header.Padding = new Thickness(0d, 0d, 0d, 12d);
                // Code and Name bind to separate spans, so Code "A1" and Name "Driver" render as
                // "A1 - Driver".
                var codeSpan = new Xamarin.Forms.Span();
                codeSpan.SetBinding(Xamarin.Forms.Span.TextProperty, "Code");
                var separator = new Xamarin.Forms.Span();
                separator.Text = " - ";
                var nameSpan = new Xamarin.Forms.Span();
                nameSpan.SetBinding(Xamarin.Forms.Span.TextProperty, "Name");
                var formattedText = new Xamarin.Forms.FormattedString();
                formattedText.Spans.Add(codeSpan);
                formattedText.Spans.Add(separator);
                formattedText.Spans.Add(nameSpan);
                header.FormattedText = formattedText;
                layout.Children.Add(header);

                var divider = new Xamarin.Forms.BoxView();
                divider.HeightRequest = 1d;
                divider.BackgroundColor = (Color)FindStaticResource("Gray200");
                divider.Margin = new Thickness(0d, 0d, 0d, 0d);
                layout.Children.Add(divider);

                return layout;
            });
        }

        private object FindStaticResource(string key)
        {
            // A key in the page's resources takes precedence over the same key in the
            // application's.
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return value;
            }

            // If neither dictionary holds the key, this indexer throws KeyNotFoundException.
            return Application.Current.Resources[key];
        }
    }
}
