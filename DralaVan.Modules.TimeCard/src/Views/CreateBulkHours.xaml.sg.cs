/*
 * Builds, in code, one tappable row for choosing a pay period day. The row pairs a checkbox image
 * with a day-and-date label. The row's BindingContext supplies IsSelected, DayString and
 * DateString, while the tap command comes from the page view model. Styles and colors are resolved
 * through GetStaticResource, which falls back from page resources to application resources.
 */
using FFImageLoading.Maui;
using ImageSourceConverter = FFImageLoading.Maui.ImageSourceConverter;
using Microsoft.Maui;
using Microsoft.Maui.Controls;

namespace DralaVan.Modules.TimeCard.Views {
    public partial class CreateBulkHours {
        /// <summary>
        /// The returned row is not yet bound to an item, so its bindings only resolve once a
        /// BindingContext carrying IsSelected, DayString and DateString is set on it.
        /// </summary>
        private View CreatePayPeriodItem() {
            var stacklayout = new StackLayout {
                Margin = new Thickness(0, 10),
                Orientation = StackOrientation.Horizontal,
                Spacing = 17
            };

            var tapgesturerecognizer = new TapGestureRecognizer();
            // The command is read from the BindingContext of the element named vmCreateBulkHours,
            // because the row's own context is the item. The "." binding below passes that item to
            // the command as its parameter.
            tapgesturerecognizer.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.CheckBoxTappedCommand", source: FindByName("vmCreateBulkHours")));
            tapgesturerecognizer.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            tapgesturerecognizer.NumberOfTapsRequired = 1;
            stacklayout.GestureRecognizers.Add(tapgesturerecognizer);

            var svgcachedimage = new SvgCachedImage {
                AutomationId = "svgHourCheck",
                HeightRequest = 20,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                WidthRequest = 20
            };

            // The image sets no Source itself, so these two IsSelected triggers alone decide which
            // checkbox picture is shown.
            var datatrigger = new DataTrigger(typeof(SvgCachedImage)) {
                Binding = new Binding("IsSelected"),
                Value = "true"
            };
            datatrigger.Setters.Add(new Setter {
                Property = CachedImage.SourceProperty,
                Value = new FFImageLoading.Maui.ImageSourceConverter().ConvertFromInvariantString("checkbox_checked")
            });
            svgcachedimage.Triggers.Add(datatrigger);

            var datatrigger2 = new DataTrigger(typeof(SvgCachedImage)) {
                Binding = new Binding("IsSelected"),
                Value = "false"
            };
            datatrigger2.Setters.Add(new Setter {
                Property = CachedImage.SourceProperty,
                Value = new FFImageLoading.Maui.ImageSourceConverter().ConvertFromInvariantString("checkbox_unchecked")
            });
            svgcachedimage.Triggers.Add(datatrigger2);
            stacklayout.Children.Add(svgcachedimage);

            var label = new Label {
                AutomationId = "PayPeriodDateLabel",
                HorizontalOptions = LayoutOptions.Start
            };
            label.SetValue(VisualElement.StyleProperty, GetStaticResource("Body_Regular"));
            label.SetBinding(Label.TextProperty, new Binding("DateString"));
            label.VerticalOptions = LayoutOptions.Center;
            label.VerticalTextAlignment = TextAlignment.Center;

            // Day and date are separate spans in one label so that only the date takes the muted
            // color.
            var formattedstring = new FormattedString();
            var span = new Span();
            span.SetBinding(Span.TextProperty, new Binding("DayString"));
            formattedstring.Spans.Add(span);
            formattedstring.Spans.Add(new Span { Text = " " });
            var span3 = new Span();
            span3.SetBinding(Span.TextProperty, new Binding("DateString"));
            span3.SetValue(Span.TextColorProperty, GetStaticResource("fg-muted"));
            formattedstring.Spans.Add(span3);
            label.FormattedText = formattedstring;
            stacklayout.Children.Add(label);

            return stacklayout;
        }

        /// <summary>
        /// Page resources are checked first, so they override application ones. For example,
        /// "fg-muted" missing from Resources but defined in Application.Current.Resources is
        /// returned by the second lookup. A key found in neither place yields null, and callers
        /// pass that null on unchanged.
        /// </summary>
        private object GetStaticResource(string key) {
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
                return value;
            return null;
        }
    }
}
