/*
 * Builds the view for one day of a time-off request in code rather than XAML: a header row with
 * day name, date and hours, a schedule row, a list of shifts, a partial-day block and a separator.
 * Most bindings resolve against the day item the view inherits as BindingContext. The schedule
 * privilege and the employee's first name bind to the page itself through source: this. Styles and
 * colors come from GetResource and display text from Translate.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using DralaVan.Modules.TimeOff.Extensions;

namespace DralaVan.Modules.TimeOff.Views;

public partial class ManageTimeOffDetail : ContentPage
{
    private View CreateDayItem()
    {
        // Root container; children are added below in display order (header, schedule, shifts,
        // partial block, separator), and Spacing 0 leaves gaps to each child's own margin or
        // padding.
        var dayItem = new StackLayout
        {
            Padding = new Thickness(0),
            AutomationId = "dayItem",
            HorizontalOptions = LayoutOptions.Fill,
            Orientation = StackOrientation.Vertical,
            Spacing = 0,
            VerticalOptions = LayoutOptions.Center
        };

        var header = new StackLayout
        {
            Margin = new Thickness(24, 8, 24, 16),
            Padding = new Thickness(0),
            HorizontalOptions = LayoutOptions.FillAndExpand,
            Orientation = StackOrientation.Horizontal,
            VerticalOptions = LayoutOptions.Center
        };

        var dayLabel = new Label
        {
            Margin = new Thickness(0, 0, 5, 0),
            AutomationId = "Day",
            HorizontalOptions = LayoutOptions.Start,
            HorizontalTextAlignment = TextAlignment.Start,
            Style = GetResource("H4") as Style,
            VerticalOptions = LayoutOptions.Center
        };
        // Binding paths are plain strings resolved at runtime, so a misspelled or renamed property
        // leaves the label empty instead of failing.
        dayLabel.SetBinding(Label.TextProperty, "TimeOffDayName");
        header.Children.Add(dayLabel);

        var dateLabel = new Label
        {
            AutomationId = "Date",
            HorizontalOptions = LayoutOptions.Start,
            HorizontalTextAlignment = TextAlignment.Start,
            Style = GetResource("H4") as Style,
            VerticalOptions = LayoutOptions.Center
        };
        dateLabel.SetBinding(Label.TextProperty, "TimeOffDateFormatted");
        header.Children.Add(dateLabel);

        // EndAndExpand takes the leftover width of the horizontal header, pushing the hours to the
        // right edge after the day and date labels.
        var hoursLabel = new Label
        {
            StyleId = "lblHours",
            AutomationId = "lblHours",
            HorizontalOptions = LayoutOptions.EndAndExpand,
            HorizontalTextAlignment = TextAlignment.End,
            Style = GetResource("H4") as Style,
            VerticalOptions = LayoutOptions.Center
        };
        hoursLabel.SetBinding(Label.TextProperty, "TotalHoursFormatted");
        header.Children.Add(hoursLabel);

        dayItem.Children.Add(header);

        var schedule = new StackLayout
        {
            Padding = new Thickness(24, 0, 0, 0),
            Orientation = StackOrientation.Horizontal,
            Spacing = 4
        };
        // The path starts at the page's BindingContext, not the day item, so one page-level flag
        // shows or hides this row on every day regardless of HasScheduleOnDay.
        schedule.SetBinding(VisualElement.IsVisibleProperty, new Binding("BindingContext.HasSchedulePriv", source: this));

        var scheduleDot = new Frame
        {
            Padding = new Thickness(0),
            BackgroundColor = GetResource("Orange100") as Color,
            CornerRadius = 3f,
            HasShadow = false,
            HeightRequest = 6,
            HorizontalOptions = LayoutOptions.Center,
            VerticalOptions = LayoutOptions.Center,
            WidthRequest = 6
        };
        scheduleDot.SetBinding(VisualElement.IsVisibleProperty, "HasScheduleOnDay");
        schedule.Children.Add(scheduleDot);

        var scheduleLabel = new Label
        {
            StyleId = "lblSchedule",
            Style = GetResource("Body_Regular") as Style,
            VerticalOptions = LayoutOptions.Center
        };

        // The two triggers pick the label text from HasScheduleOnDay; no Text is set anywhere
        // else, so if the value matches neither "true" nor "false" the label stays empty.
        var scheduledTrigger = new DataTrigger(typeof(Label))
        {
            Binding = new Binding("HasScheduleOnDay"),
            Value = "true"
        };
        scheduledTrigger.Setters.Add(new Setter { Property = Label.TextProperty, Value = Translate("ScheduledToWork") });
        scheduleLabel.Triggers.Add(scheduledTrigger);

        var noScheduleTrigger = new DataTrigger(typeof(Label))
        {
            Binding = new Binding("HasScheduleOnDay"),
            Value = "false"
        };
        noScheduleTrigger.Setters.Add(new Setter { Property = Label.TextProperty, Value = Translate("NoScheduleInfo") });
        noScheduleTrigger.Setters.Add(new Setter { Property = VisualElement.StyleProperty, Value = GetResource("Body_Regular") });
        scheduleLabel.Triggers.Add(noScheduleTrigger);

        schedule.Children.Add(scheduleLabel);
        dayItem.Children.Add(schedule);

        var shifts = new StackLayout
        {
            Margin = new Thickness(24, 0, 0, 0),
            AutomationId = "slShifts"
        };
        // Each entry in the day's Shifts collection is rendered with the template from
        // CreateShiftDetailTemplate, and the whole list is hidden on days with no schedule.
        shifts.SetBinding(BindableLayout.ItemsSourceProperty, "Shifts");
        shifts.SetBinding(VisualElement.IsVisibleProperty, "HasScheduleOnDay");
        BindableLayout.SetItemTemplate(shifts, CreateShiftDetailTemplate());
        dayItem.Children.Add(shifts);

        var partial = new StackLayout
        {
            Margin = new Thickness(24, 8, 0, 16),
            Orientation = StackOrientation.Vertical
        };
        // The partial-day block appears only for days whose IsPartial is true; full days show only
        // the header, schedule and shifts.
        partial.SetBinding(VisualElement.IsVisibleProperty, "IsPartial");

        var typeLabel = new Label
        {
            AutomationId = "lblTimeOffType",
            Style = GetResource("Body_Regular") as Style,
            Text = Translate("PartialDay") as string
        };
        partial.Children.Add(typeLabel);

        var partialLabel = new Label
        {
            StyleId = "lblPartial",
            Style = GetResource("Body_Regular") as Style
        };
        // Uses the page's EmployeeFirstName, formatted with the translated ManagerPartialDay
        // string as its format. The direct (string) cast throws if Translate returns something
        // else, unlike the "as string" used for typeLabel.
        partialLabel.SetBinding(Label.TextProperty, new Binding("EmployeeFirstName", stringFormat: (string)Translate("ManagerPartialDay"), source: this));
        partial.Children.Add(partialLabel);

        var timeDisplayLabel = new Label
        {
            StyleId = "lblTimeDisplay",
            Style = GetResource("Body_Regular") as Style
        };
        timeDisplayLabel.SetBinding(Label.TextProperty, "TimeDisplay");
        partial.Children.Add(timeDisplayLabel);

        dayItem.Children.Add(partial);

        var separator = new BoxView
        {
            Style = GetResource("Gray_Separator") as Style
        };
        dayItem.Children.Add(separator);

        return dayItem;
    }

    /// <summary>
    /// Looks the key up in the page's own resources first, then in the application's; returns null
    /// when neither has it. Callers convert with "as", so a missing key leaves the property null.
    /// </summary>
    private object GetResource(string key)
    {
        if (Resources.TryGetValue(key, out var value))
            return value;

        object appValue = null;
        // If there is no current application, appValue keeps its null value.
        Application.Current?.Resources.TryGetValue(key, out appValue);
        return appValue;
    }

    private static object Translate(string key)
    {
        // Runs the translation markup extension directly in code, with the key as Text and null as
        // the service provider because no XAML parsing context exists here.
        return ((IMarkupExtension)new TranslateResourceExtension { Text = key }).ProvideValue(null);
    }
}
