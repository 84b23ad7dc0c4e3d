/*
 * Builds, in code, the row template for the page's pay-period date list: each row is a horizontal
 * layout with an SVG checkbox image and a label showing the item's day and date. Tapping anywhere
 * in the row sends the row's item to CheckBoxTappedCommand, and the checkbox image follows the
 * item's IsSelected value through data triggers. Styles and colors are looked up first in the
 * page's resources, then in the application's.
 */
using FFImageLoading.Maui;
using DralaVan.Modules.TimeCard.ViewModels;

namespace DralaVan.Modules.TimeCard.Views;

public partial class BulkPunchMultipleDates : ContentPage
{
    /// <summary>
    /// Casts on each read, so it throws if BindingContext is set to any other type and yields null
    /// when BindingContext is null.
    /// </summary>
    private BulkPunchMultipleDatesViewModel bulkPunchMultidateVM => (BulkPunchMultipleDatesViewModel)BindingContext;

    private DataTemplate CreatePayPeriodDateTemplate()
    {
        // The factory runs once per displayed item, so every row gets its own layout, recognizer
        // and bindings bound to that item.
        return new DataTemplate(() =>
        {
            var payPeriodLayout = new StackLayout
            {
                Margin = new Thickness(0, 10),
                Orientation = StackOrientation.Horizontal,
                Spacing = 17
            };

            // Attached to the whole layout rather than the image, so a tap on the label also
            // toggles the row.
            var checkBoxTap = new TapGestureRecognizer
            {
                NumberOfTapsRequired = 1
            };
            // The path starts at BindingContext of the vmBulkPunchMultidate source, so the command
            // is read from that source's context rather than from the row's item.
            checkBoxTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.CheckBoxTappedCommand", source: vmBulkPunchMultidate));
            // "." passes the row's item itself as the command parameter.
            checkBoxTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            payPeriodLayout.GestureRecognizers.Add(checkBoxTap);

            var punchCheckImage = new SvgCachedImage
            {
                AutomationId = "svgPunchCheck",
                HeightRequest = 20,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                WidthRequest = 20
            };

            // The two triggers choose between the checked and unchecked images; no Source is set
            // otherwise, so the image stays empty until IsSelected matches one of them.
            var checkedTrigger = new DataTrigger(typeof(SvgCachedImage))
            {
                Binding = new Binding("IsSelected"),
                Value = "true"
            };
            checkedTrigger.Setters.Add(new Setter
            {
                Property = CachedImage.SourceProperty,
                Value = new FFImageLoading.Maui.ImageSourceConverter().ConvertFromInvariantString("checkbox_checked")
            });
            punchCheckImage.Triggers.Add(checkedTrigger);

            var uncheckedTrigger = new DataTrigger(typeof(SvgCachedImage))
            {
                Binding = new Binding("IsSelected"),
                Value = "false"
            };
            uncheckedTrigger.Setters.Add(new Setter
            {
                Property = CachedImage.SourceProperty,
                Value = new FFImageLoading.Maui.ImageSourceConverter().ConvertFromInvariantString("checkbox_unchecked")
            });
            punchCheckImage.Triggers.Add(uncheckedTrigger);

            payPeriodLayout.Children.Add(punchCheckImage);

            var payPeriodDateLabel = new Label
            {
                AutomationId = "PayPeriodDateLabel",
                HorizontalOptions = LayoutOptions.Start,
                Style = (Style)FindStaticResource("Body_Regular"),
                VerticalOptions = LayoutOptions.Center,
                VerticalTextAlignment = TextAlignment.Center
            };
            payPeriodDateLabel.SetBinding(Label.TextProperty, new Binding("DateString"));

            var dayString = new Span();
            dayString.SetBinding(Span.TextProperty, new Binding("DayString"));

            var separator = new Span
            {
                Text = " "
            };

            var dateString = new Span
            {
                TextColor = (Color)FindStaticResource("fg-muted")
            };
            dateString.SetBinding(Span.TextProperty, new Binding("DateString"));

            // The label reads as the day, one space, then the date in the muted color.
            var formattedDate = new FormattedString();
            formattedDate.Spans.Add(dayString);
            formattedDate.Spans.Add(separator);
            formattedDate.Spans.Add(dateString);
            payPeriodDateLabel.FormattedText = formattedDate;

            payPeriodLayout.Children.Add(payPeriodDateLabel);

            return payPeriodLayout;
        });
    }

    private object FindStaticResource(string key)
    {
        if (Resources.TryGetValue(key, out var value))
        {
            return value;
        }

        // A missing Application.Current makes the comparison false, so the method returns null, as
        // it does for a key found in neither dictionary.
        return Application.Current?.Resources.TryGetValue(key, out value) == true ? value : null;
    }
}
