/*
 * Builds the layout that renders one pay period: a header row with the day and date beside the
 * day's total punch hours, the period's punch list beneath it, and a separator line at the bottom.
 * Styles and colors are resolved by key through FindResource, which checks the page's resources
 * before the application's.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using DralaVan.Modules.TimeCard.Extensions;
using DralaVan.Modules.TimeCard.Models;
using DralaVan.Modules.TimeCard.ViewModels;
using DralaVan.Shared.Models;

namespace DralaVan.Modules.TimeCard.Views;

public partial class CreateUniqueBulkPunches : ContentPage
{
    private DataTemplate CreatePayPeriodTemplate()
    {
        // The factory runs once per bound item, so each item gets fresh views whose bindings
        // resolve against that item's PayPeriod binding context.
        return new DataTemplate(() =>
        {
            var root = new StackLayout();
            // Each item root gets its own name scope so that registering "slPunchList" below never
            // collides between repeated items.
            var nameScope = new NameScope();
            NameScope.SetNameScope(root, nameScope);

            var grid = new Grid
            {
                Margin = new Thickness(24, 0),
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Star }
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(4.5, GridUnitType.Star) },
                    new ColumnDefinition { Width = new GridLength(4.5, GridUnitType.Star) },
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) }
                }
            };

            var header = new StackLayout { Orientation = StackOrientation.Horizontal };
            Grid.SetColumnSpan(header, 3);

            var dateLabel = new Label
            {
                AutomationId = "PayPeriodDateLabel",
                HorizontalOptions = LayoutOptions.Start
            };
            dateLabel.SetValue(VisualElement.StyleProperty, FindResource("Body_Regular"));
            dateLabel.SetBinding(Label.TextProperty, nameof(PayPeriod.DateString));
            dateLabel.VerticalOptions = LayoutOptions.Center;
            dateLabel.VerticalTextAlignment = TextAlignment.Center;

            // The day and date are joined with a literal space, so a day of "Mon" and a date of
            // "1/5" read as "Mon 1/5".
            var daySpan = new Span();
            daySpan.SetBinding(Span.TextProperty, nameof(PayPeriod.DayString));
            var spaceSpan = new Span { Text = " " };
            var dateSpan = new Span();
            dateSpan.SetBinding(Span.TextProperty, nameof(PayPeriod.DateString));
            // Only the date part is muted, which sets the day name apart from it.
            dateSpan.SetValue(Span.TextColorProperty, FindResource("fg-muted"));

            var formattedDate = new FormattedString();
            formattedDate.Spans.Add(daySpan);
            formattedDate.Spans.Add(spaceSpan);
            formattedDate.Spans.Add(dateSpan);
            dateLabel.FormattedText = formattedDate;
            header.Children.Add(dateLabel);

            var totalHoursLabel = new Label
            {
                Margin = new Thickness(4, 0),
                HorizontalOptions = LayoutOptions.EndAndExpand
            };
            totalHoursLabel.SetValue(VisualElement.StyleProperty, FindResource("H4"));
            totalHoursLabel.SetBinding(Label.TextProperty, nameof(PayPeriod.TotalDayPunchHours));
            header.Children.Add(totalHoursLabel);

            grid.Children.Add(header);

            var punchList = new StackLayout { StyleId = "slPunchList" };
            ((INameScope)nameScope).RegisterName("slPunchList", punchList);
            Grid.SetRow(punchList, 1);
            Grid.SetColumnSpan(punchList, 3);
            // Each entry of PunchHours becomes one child, built from the punch row template set
            // two lines below.
            punchList.SetBinding(BindableLayout.ItemsSourceProperty, nameof(PayPeriod.PunchHours));
            punchList.HorizontalOptions = LayoutOptions.FillAndExpand;
            BindableLayout.SetItemTemplate(punchList, CreatePunchRowTemplate());
            grid.Children.Add(punchList);

            root.Children.Add(grid);

            var separator = new BoxView
            {
                Margin = new Thickness(0, 10, 0, 0),
                HeightRequest = 2
            };
            separator.SetValue(VisualElement.StyleProperty, FindResource("Gray_Separator"));
            root.Children.Add(separator);

            return root;
        });
    }

    /// <summary>
    /// The page dictionary is searched first, so a key defined in both places resolves to the
    /// page's value. When neither has the key the result is null.
    /// </summary>
    private object FindResource(string key)
    {
        if (Resources != null && Resources.TryGetValue(key, out var value))
        {
            return value;
        }

        if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
        {
            return value;
        }

        return null;
    }
}
