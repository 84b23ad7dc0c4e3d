/*
 * Builds, in code, the visual row for one day of a pay period. The row is tappable and has a thin
 * "today" strip on the left. Beside it sit a separator, the date and weekday labels with a red
 * alert icon, the hours labels pushed to the right, and a chevron. Every binding except the tap
 * command resolves against the row's own BindingContext, so the row shows data only once a day
 * object is assigned to it. Styles, colours and the converter are looked up through GetResource,
 * which checks the page's resources before the application's.
 */
using DralaVan.Modules.TimeCard.ViewModels;
using FFImageLoading.Maui;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace DralaVan.Modules.TimeCard.Views
{
    public partial class PayPeriodTimeCard : ContentPage
    {
        /// <summary>
        /// Each call builds a fresh tree of views, so rows never share child elements or triggers.
        /// </summary>
        private View CreatePayPeriodDayView()
        {
            var dayRow = new StackLayout
            {
                Padding = new Thickness(0),
                BackgroundColor = (Color)GetResource("White"),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Horizontal,
                Spacing = 0,
                VerticalOptions = LayoutOptions.FillAndExpand
            };

            var dayTap = new TapGestureRecognizer();
            // The command binding's source is the element named vwPayPeriodTimeCard, and its path
            // starts at that element's BindingContext. Without that source, DaySelectionCommand
            // would be looked up on the day object and not found.
            dayTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.DaySelectionCommand", source: vwPayPeriodTimeCard));
            // The path "." passes the row's whole binding context, the day object itself, as the
            // command parameter.
            dayTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            dayRow.GestureRecognizers.Add(dayTap);

            // The strip keeps its 2-unit width on every row so the content lines up, and it stays
            // transparent unless the trigger below fires.
            var todayMarker = new BoxView
            {
                BackgroundColor = Colors.Transparent,
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.FillAndExpand,
                WidthRequest = 2
            };
            // When IsToday turns false again, the trigger's setter is undone and the strip goes
            // back to transparent.
            var todayTrigger = new DataTrigger(typeof(BoxView))
            {
                Binding = new Binding("IsToday"),
                Value = true
            };
            todayTrigger.Setters.Add(new Setter { Property = VisualElement.BackgroundColorProperty, Value = GetResource("Blue400") });
            todayMarker.Triggers.Add(todayTrigger);
            dayRow.Children.Add(todayMarker);

            var content = new StackLayout
            {
                Padding = new Thickness(0),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Vertical,
                Spacing = 0
            };

            var separator = new BoxView
            {
                Style = (Style)GetResource("Gray_Separator")
            };
            // The separator is added before the details, so it sits above them in the vertical
            // stack.
            content.Children.Add(separator);

            // The right padding is 0 because the chevron's 15-unit right margin supplies the gap
            // on that side.
            var details = new StackLayout
            {
                Padding = new Thickness(15, 14, 0, 14),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Horizontal,
                Spacing = 0
            };

            var dateColumn = new StackLayout
            {
                Padding = new Thickness(0),
                HorizontalOptions = LayoutOptions.Start,
                Orientation = StackOrientation.Vertical,
                Spacing = 0
            };

            var dateLabel = new Label
            {
                AutomationId = "Date",
                HorizontalOptions = LayoutOptions.Start,
                HorizontalTextAlignment = TextAlignment.Start,
                Style = (Style)GetResource("Body_Regular"),
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            dateLabel.SetBinding(Label.TextProperty, new Binding("DateFormatted"));
            dateColumn.Children.Add(dateLabel);

            var dayOfWeekRow = new StackLayout
            {
                Padding = new Thickness(0),
                HorizontalOptions = LayoutOptions.Start,
                Orientation = StackOrientation.Horizontal,
                Spacing = 8
            };

            var exceptionIcon = new SvgCachedImage
            {
                HeightRequest = 15,
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                WidthRequest = 15
            };
            // Hiding the icon also removes its space, so the weekday label then starts at the left
            // edge of its row.
            exceptionIcon.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasCriticalException"));
            // The image source is converted from the resource name in the same way XAML would
            // convert the string.
            exceptionIcon.SetValue(CachedImage.SourceProperty, new FFImageLoading.Maui.ImageSourceConverter().ConvertFromInvariantString("exclamation_red"));
            dayOfWeekRow.Children.Add(exceptionIcon);

            var dayOfWeekLabel = new Label
            {
                Margin = new Thickness(0, 5, 0, 5),
                HorizontalOptions = LayoutOptions.Start,
                HorizontalTextAlignment = TextAlignment.Start,
                Style = (Style)GetResource("H4")
            };
            // The AutomationId carries the date text so each row's labels can be told apart. For
            // example, DateFormatted "X" gives "DayofWeek X".
            dayOfWeekLabel.SetBinding(Element.AutomationIdProperty, new Binding("DateFormatted", stringFormat: "DayofWeek {0}"));
            dayOfWeekLabel.SetBinding(Label.TextProperty, new Binding("DayOfWeekFormatted"));
            dayOfWeekRow.Children.Add(dayOfWeekLabel);

            dateColumn.Children.Add(dayOfWeekRow);
            details.Children.Add(dateColumn);

            // EndAndExpand takes up the leftover width and pushes this column to the right of the
            // date column.
            var hoursColumn = new StackLayout
            {
                Padding = new Thickness(10, 0, 10, 0),
                HorizontalOptions = LayoutOptions.EndAndExpand,
                Orientation = StackOrientation.Vertical,
                Spacing = 0
            };

            var hoursSubTextLabel = new Label
            {
                HorizontalOptions = LayoutOptions.End,
                HorizontalTextAlignment = TextAlignment.End,
                Style = (Style)GetResource("Body_Regular_Gray300"),
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            // Visibility comes from HoursSubText passed through the converter taken from
            // resources, so the subtext can collapse without affecting the hours label below it.
            hoursSubTextLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("HoursSubText", converter: (IValueConverter)GetResource("InverseIsNullOrEmptyToBoolConverter")));
            hoursSubTextLabel.SetBinding(Label.TextProperty, new Binding("HoursSubText"));
            hoursColumn.Children.Add(hoursSubTextLabel);

            var hoursLabel = new Label
            {
                HorizontalOptions = LayoutOptions.End,
                HorizontalTextAlignment = TextAlignment.End,
                Style = (Style)GetResource("H4"),
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            hoursLabel.SetBinding(Element.AutomationIdProperty, new Binding("DateFormatted", stringFormat: "TotalDayHours {0}"));
            hoursLabel.SetBinding(Label.TextProperty, new Binding("DisplayHoursFormatted"));
            // For a future day, the hours label's H4 style is swapped for the gray body style, and
            // H4 returns when IsFutureDay is false.
            var futureDayTrigger = new DataTrigger(typeof(Label))
            {
                Binding = new Binding("IsFutureDay"),
                Value = true
            };
            futureDayTrigger.Setters.Add(new Setter { Property = VisualElement.StyleProperty, Value = GetResource("Body_Regular_Gray300") });
            hoursLabel.Triggers.Add(futureDayTrigger);
            hoursColumn.Children.Add(hoursLabel);

            details.Children.Add(hoursColumn);

            var chevron = new SvgCachedImage
            {
                Margin = new Thickness(0, 0, 15, 0),
                HeightRequest = 15,
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.Center,
                WidthRequest = 10
            };
            // The chevron has no bindings and looks the same on every row.
            chevron.SetValue(CachedImage.SourceProperty, new FFImageLoading.Maui.ImageSourceConverter().ConvertFromInvariantString("chevron_right"));
            details.Children.Add(chevron);

            content.Children.Add(details);
            dayRow.Children.Add(content);

            return dayRow;
        }

        /// <summary>
        /// Results are returned as object, and callers cast them directly. A key that holds a value
        /// of the wrong type therefore fails at the caller's cast.
        /// </summary>
        private object GetResource(string key)
        {
            if (Resources.TryGetValue(key, out var value))
                return value;

            // A key missing from both the page and the application makes the dictionary indexer
            // throw, rather than return null.
            return Application.Current.Resources[key];
        }
    }
}
