/*
 * Part of the ManageEmployeePayPeriod page that builds, in code, the list row for one day of a pay
 * period. Each row is a two-row, three-column grid whose labels and red marker bind to the day
 * item. A tap anywhere on the row sends that day to a command found through the page rather than
 * the row.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using DralaVan.Shared.Models.TimeCard;

namespace DralaVan.Modules.TimeCard.Views
{
    public partial class ManageEmployeePayPeriod : ContentPage
    {
        /// <summary>
        /// Builds the row template for one day. The factory runs once for each row it creates, so
        /// rows never share views, and each binding path resolves against that row's
        /// CurrentTimeCardHoursOneDay; a tap hands the day to the page's DaySelectionCommand.
        /// </summary>
        private DataTemplate CreateDayHoursTemplate()
        {
            return new DataTemplate(() =>
            {
                var dateLabel = new Label();
                dateLabel.SetBinding(Label.TextProperty, nameof(CurrentTimeCardHoursOneDay.DateFormatted));

                // The 8 by 8 box with corner radius 4 draws as a small circle, and it shows only
                // while HasException is true.
                var exceptionIndicator = new BoxView
                {
                    Color = Colors.Red,
                    WidthRequest = 8,
                    HeightRequest = 8,
                    CornerRadius = 4,
                    VerticalOptions = LayoutOptions.Center
                };
                exceptionIndicator.SetBinding(VisualElement.IsVisibleProperty, nameof(CurrentTimeCardHoursOneDay.HasException));

                var dayOfWeekLabel = new Label();
                dayOfWeekLabel.SetBinding(Label.TextProperty, nameof(CurrentTimeCardHoursOneDay.DayOfWeekFormatted));

                var hoursSubTextLabel = new Label { FontSize = 12 };
                hoursSubTextLabel.SetBinding(Label.TextProperty, nameof(CurrentTimeCardHoursOneDay.HoursSubText));

                // This label starts hidden and takes the same cell as the day-of-week label, so if
                // it is made visible the two overlap.
                var hoursSubTextDetailLabel = new Label { FontSize = 12, IsVisible = false };
                hoursSubTextDetailLabel.SetBinding(Label.TextProperty, nameof(CurrentTimeCardHoursOneDay.HoursSubText));

                var displayHoursLabel = new Label { HorizontalOptions = LayoutOptions.End };
                displayHoursLabel.SetBinding(Label.TextProperty, nameof(CurrentTimeCardHoursOneDay.DisplayHoursFormatted));

                // The middle star column takes the width left over after the auto-sized marker and
                // hours columns; the padding is 16 at the sides and 8 at the top and bottom.
                var grid = new Grid
                {
                    Padding = new Thickness(16, 8),
                    ColumnDefinitions =
                    {
                        new ColumnDefinition { Width = GridLength.Auto },
                        new ColumnDefinition { Width = GridLength.Star },
                        new ColumnDefinition { Width = GridLength.Auto }
                    },
                    RowDefinitions =
                    {
                        new RowDefinition { Height = GridLength.Auto },
                        new RowDefinition { Height = GridLength.Auto }
                    }
                };

                // Grid.Add takes the column before the row, so the marker sits in column 0 of the
                // first row, and column 0 of the second row stays empty.
                grid.Add(exceptionIndicator, 0, 0);
                grid.Add(dateLabel, 1, 0);
                grid.Add(dayOfWeekLabel, 1, 1);
                grid.Add(hoursSubTextLabel, 2, 1);
                grid.Add(hoursSubTextDetailLabel, 1, 1);
                grid.Add(displayHoursLabel, 2, 0);

                var dayTap = new TapGestureRecognizer();
                // The row's BindingContext is the day item, so the command path is read from the
                // page's own BindingContext instead.
                dayTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.DaySelectionCommand", source: this));
                // The "." path passes the row's whole day item as the parameter.
                dayTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                grid.GestureRecognizers.Add(dayTap);

                return grid;
            });
        }
    }
}
