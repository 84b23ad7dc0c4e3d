/*
 * Builds, in code, the data template for one pay-period row of the bulk-hours page, plus a
 * resource lookup used to style it. Each row shows the item's day and date on the left, an hours
 * entry bound to its HourInput with a fixed "Hours" caption, and a cancel icon that runs the page
 * view model's CancelRowHourCommand with the row item. Styles and colors come by key through
 * FindResource, which checks the page's resources before the application's. Entry edits and focus
 * loss go to the page's OnHoursChanged and HourUnfocused handlers.
 */
using System.Windows.Input;
using DralaVan.Modules.TimeCard.ViewModels;
using DralaVan.Modules.TimeCard.Models;
using DralaVan.Modules.TimeCard.Extensions;
using DralaVan.Shared.Controls;
using Microsoft.Maui;
using Microsoft.Maui.Controls;

namespace DralaVan.Modules.TimeCard.Views;

public partial class CreateBulkHours : ContentPage
{
    /// <summary>
    /// The parameterless constructor resolves the view model from the service helper and chains to
    /// the overload that takes it.
    /// </summary>
    public CreateBulkHours() : this(DralaVan.Shared.Helpers.ResolveServiceHelper.GetService<CreateBulkHoursViewModel>())
    {
    }

    private DataTemplate CreateHoursItemTemplate()
    {
        // The factory runs once per row, so each row gets its own controls, bindings and handler
        // subscriptions; the binding context inside is the PayPeriod item.
        return new DataTemplate(() =>
        {
            var rowLayout = new StackLayout();

            var grid = new Grid
            {
                Margin = new Thickness(24, 0)
            };
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            // Star widths of 4.5, 4.5 and 1 split the width 45/45/10, so a 200-unit grid gives 90,
            // 90 and 20.
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(4.5, GridUnitType.Star) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(4.5, GridUnitType.Star) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

            var dateLayout = new StackLayout();
            // The date stack sits in column 0 and spans both rows.
            Grid.SetRowSpan(dateLayout, 2);

            var dayLabel = new Label
            {
                AutomationId = "PayPeriodDateLabel",
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Center,
                VerticalTextAlignment = TextAlignment.Center
            };
            dayLabel.SetValue(VisualElement.StyleProperty, FindResource("H6"));
            dayLabel.SetBinding(Label.TextProperty, nameof(PayPeriod.DayString));
            dateLayout.Children.Add(dayLabel);

            var dateLabel = new Label
            {
                AutomationId = "PayPeriodDateLabel",
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Center,
                VerticalTextAlignment = TextAlignment.Center
            };
            dateLabel.SetValue(VisualElement.StyleProperty, FindResource("Body_Regular"));
            dateLabel.SetBinding(Label.TextProperty, nameof(PayPeriod.DateString));
            dateLayout.Children.Add(dateLabel);

            grid.Children.Add(dateLayout);

            var hoursRow = new StackLayout
            {
                Orientation = StackOrientation.Horizontal
            };
            Grid.SetColumn(hoursRow, 1);
            // Spanning columns 1 and 2 gives the hours entry and cancel icon 55% of the width.
            Grid.SetColumnSpan(hoursRow, 2);

            var hoursStack = new StackLayout
            {
                AutomationId = "stkHours",
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.Center
            };

            var hoursBorder = new Border
            {
                Padding = new Thickness(10),
                WidthRequest = 150
            };
            hoursBorder.SetValue(VisualElement.BackgroundColorProperty, FindResource("White"));
            hoursBorder.SetValue(Border.StrokeProperty, FindResource("Gray500"));

            var hoursContent = new StackLayout
            {
                Orientation = StackOrientation.Horizontal
            };

            var hoursEntry = new LoginEntry
            {
                Margin = new Thickness(0),
                HorizontalOptions = LayoutOptions.StartAndExpand,
                Keyboard = Keyboard.Numeric,
                Placeholder = "0.00",
                VerticalOptions = LayoutOptions.Center
            };
            // The automation id follows the row's date, so a date string "Mon 3" becomes
            // "EnterHours Mon 3".
            hoursEntry.SetBinding(Element.AutomationIdProperty, new Binding(nameof(PayPeriod.DateString), stringFormat: "EnterHours {0}"));
            // The format drops trailing zeros on display: 8 shows as "8", 7.5 as "7.5", 0.256 as
            // "0.26".
            hoursEntry.SetBinding(Entry.TextProperty, new Binding(nameof(PayPeriod.HourInput), stringFormat: "{0:#0.##}"));
            // Both handlers belong to the page; the sender argument tells them which row's entry
            // fired.
            hoursEntry.TextChanged += OnHoursChanged;
            hoursEntry.Unfocused += HourUnfocused;
            hoursContent.Children.Add(hoursEntry);

            var hourLabel = new Label
            {
                Padding = new Thickness(0, 0, 0, 0),
                AutomationId = "HourLabel",
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                VerticalTextAlignment = TextAlignment.Center
            };
            hourLabel.SetValue(VisualElement.StyleProperty, FindResource("Body_Regular"));
            hourLabel.SetValue(Label.TextProperty, ((Microsoft.Maui.Controls.Xaml.IMarkupExtension)new TranslateResourceExtension { Text = "Hours" }).ProvideValue(null));
            hoursContent.Children.Add(hourLabel);

            hoursBorder.Content = hoursContent;
            hoursStack.Children.Add(hoursBorder);
            hoursRow.Children.Add(hoursStack);

            var imgStartClock = new FFImageLoading.Maui.SvgCachedImage
            {
                AutomationId = "imgStartClock",
                HeightRequest = 15,
                HorizontalOptions = LayoutOptions.End,
                Source = ImageSource.FromFile("cancel"),
                VerticalOptions = LayoutOptions.CenterAndExpand,
                WidthRequest = 15
            };
            // The cancel icon shows only while the item's IsHourRowToDelete is true.
            imgStartClock.SetBinding(VisualElement.IsVisibleProperty, nameof(PayPeriod.IsHourRowToDelete));

            var cancelTap = new TapGestureRecognizer
            {
                NumberOfTapsRequired = 1
            };
            // The template's binding context is the row item, so the command is read from the
            // BindingContext of the element named "vmCreateBulkHours" instead.
            cancelTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.CancelRowHourCommand", source: FindByName("vmCreateBulkHours")));
            // The "." path passes the row's PayPeriod itself as the command parameter.
            cancelTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            imgStartClock.GestureRecognizers.Add(cancelTap);
            hoursRow.Children.Add(imgStartClock);

            grid.Children.Add(hoursRow);
            rowLayout.Children.Add(grid);

            var separator = new BoxView
            {
                Margin = new Thickness(0, 10),
                HeightRequest = 2
            };
            separator.SetValue(VisualElement.StyleProperty, FindResource("Gray_Separator"));
            rowLayout.Children.Add(separator);

            return rowLayout;
        });
    }

    /// <summary>
    /// Returns the page-level value for a key if present, else the application-level one, so page
    /// keys take precedence; returns null when neither has it.
    /// </summary>
    private object FindResource(string key)
    {
        if (Resources != null && Resources.TryGetValue(key, out var value))
            return value;
        if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
            return value;
        // Callers pass this result straight to SetValue, so an unknown key sets the property to
        // null.
        return null;
    }
}
