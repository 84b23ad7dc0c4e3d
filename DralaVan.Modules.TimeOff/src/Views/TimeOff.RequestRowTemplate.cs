/*
 * Builds, in code, the row shown for each time-off request on the TimeOff page, along with helpers
 * that attach status-driven triggers and look up resources. The constructor installs the view
 * model as binding context before InitializeComponent. LoadTimeOffRequestTemplate lays out a
 * four-row, three-column grid whose children bind to properties of the row's own item. A tap
 * recognizer reaches back to the page's view model command and passes that item along. Icon and
 * text appearance come from DataTriggers that compare TimeOffStatus with fixed status strings.
 */
using FFImageLoading.Maui;
using Microsoft.Maui.Controls.Xaml;
using DralaVan.Modules.TimeOff.Extensions;
using DralaVan.Modules.TimeOff.ViewModels;

namespace DralaVan.Modules.TimeOff.Views;

public partial class TimeOff : ContentPage
{
    public TimeOff(TimeOffViewModel viewModel)
    {
        // Assigned before InitializeComponent, so bindings declared in XAML see the view model as
        // soon as they are created.
        BindingContext = viewModel;
        InitializeComponent(); //Calls initializing the junction of XAML and CS. (code behind)
    }

    /// <summary>
    /// Bindings without an explicit source resolve against the row's BindingContext, the item being
    /// displayed; only the tap command is pointed at the page.
    /// </summary>
    private object LoadTimeOffRequestTemplate()
    {
        var grid = new Grid { ColumnSpacing = 0, RowSpacing = 0 };
        // Colors and styles come from FindResource, which searches the page's Resources before the
        // application's and yields null if neither has the key.
        grid.SetValue(VisualElement.BackgroundColorProperty, FindResource("White"));

        var tapGesture = new TapGestureRecognizer();
        // With source set to the page, the path walks through the page's BindingContext (the view
        // model), while the "." binding below hands the row's own item in as the command
        // parameter.
        tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.NavigateToDetailCommand", source: this));
        tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
        grid.GestureRecognizers.Add(tapGesture);

        // Row 0 holds the hours line and the empty label, row 1 the date and chevron, row 2 the
        // status icon and text, and row 3 the separator.
        grid.RowDefinitions.Add(new RowDefinition(GridLength.Auto));
        grid.RowDefinitions.Add(new RowDefinition(GridLength.Auto));
        grid.RowDefinitions.Add(new RowDefinition(GridLength.Auto));
        grid.RowDefinitions.Add(new RowDefinition(GridLength.Auto));
        // Star weights share the width in the ratio 12:75:15 out of 102 parts; on a 408-unit row
        // that gives columns of 48, 300 and 60.
        grid.ColumnDefinitions.Add(new ColumnDefinition(new GridLength(12, GridUnitType.Star)));
        grid.ColumnDefinitions.Add(new ColumnDefinition(new GridLength(75, GridUnitType.Star)));
        grid.ColumnDefinitions.Add(new ColumnDefinition(new GridLength(15, GridUnitType.Star)));

        // Shown when there are no requests to manage
        var emptyLabel = new Label
        {
            HorizontalTextAlignment = TextAlignment.Center,
            IsVisible = false
        };
        Grid.SetRow(emptyLabel, 0);
        Grid.SetColumn(emptyLabel, 0);
        Grid.SetColumnSpan(emptyLabel, 2);
        emptyLabel.SetValue(VisualElement.StyleProperty, FindResource("Body_Regular"));
        emptyLabel.SetValue(Label.TextProperty, Translate("NoManageTimeOffRequests"));
        // The label starts hidden, and this trigger turns it on only while TimeOffRequests, run
        // through the converter, matches Value; when the condition stops matching, IsVisible falls
        // back to false.
        var emptyTrigger = new DataTrigger(typeof(Label))
        {
            Binding = new Binding("TimeOffRequests", converter: (IValueConverter)FindResource("IsEmptyListToBoolConverter")),
            Value = "True"
        };
        emptyTrigger.Setters.Add(new Setter { Property = VisualElement.IsVisibleProperty, Value = true });
        emptyLabel.Triggers.Add(emptyTrigger);
        grid.Children.Add(emptyLabel);

        // Status icon
        var statusIcon = new SvgCachedImage
        {
            Margin = new Thickness(24, 0, 0, 2),
            HeightRequest = 10,
            HorizontalOptions = LayoutOptions.Start,
            VerticalOptions = LayoutOptions.Center,
            WidthRequest = 10
        };
        // Spanning columns 0 and 1 with a 24-unit left margin lets the icon sit at the start of
        // row 2, beside the status text placed in column 1.
        Grid.SetRow(statusIcon, 2);
        Grid.SetColumn(statusIcon, 0);
        Grid.SetColumnSpan(statusIcon, 2);
        // The AutomationId follows the raw status value rather than a fixed name.
        statusIcon.SetBinding(Element.AutomationIdProperty, new Binding("TimeOffStatus"));
        statusIcon.SetValue(VisualElement.BackgroundColorProperty, FindResource("White"));
        // Matching is by exact status value, and both pending variants share one image. A status
        // not listed here leaves the icon with its 10 by 10 size request and no source.
        AddStatusIconTrigger(statusIcon, "PENDING", 10, 17, "pending");
        AddStatusIconTrigger(statusIcon, "REQUEST PENDING", 10, 17, "pending");
        AddStatusIconTrigger(statusIcon, "APPROVED", 13, 17, "check_green");
        AddStatusIconTrigger(statusIcon, "AUTO APPROVED", 13, 17, "check_green");
        AddStatusIconTrigger(statusIcon, "DENIED", 18, 18, "denied");
        AddStatusIconTrigger(statusIcon, "AUTO DENIED", 18, 18, "denied");
        grid.Children.Add(statusIcon);

        // Benefit code and hours
        var hoursLabel = new Label
        {
            Margin = new Thickness(24, 13, 0, 0),
            VerticalTextAlignment = TextAlignment.Center
        };
        Grid.SetRow(hoursLabel, 0);
        Grid.SetColumn(hoursLabel, 0);
        Grid.SetColumnSpan(hoursLabel, 2);
        // The AutomationId is the formatted date with a prefix, so a date text D becomes "AccHours
        // D".
        hoursLabel.SetBinding(Element.AutomationIdProperty, new Binding("NewTimeOffShortDateFormatted", stringFormat: "AccHours {0}"));

        var benefitCodeSpan = new Span();
        benefitCodeSpan.SetValue(Span.StyleProperty, FindResource("Body_Regular"));
        benefitCodeSpan.SetBinding(Span.TextProperty, new Binding("TimeOffBenefitCodeUpperCased"));

        var separatorSpan = new Span { Text = " | " };
        separatorSpan.SetValue(Span.StyleProperty, FindResource("Body_Regular"));

        var hoursSpan = new Span();
        hoursSpan.SetValue(Span.StyleProperty, FindResource("Body_Regular"));
        hoursSpan.SetBinding(Span.TextProperty, new Binding("HoursTakenAsFormattedDecimal"));

        var totalHoursSpan = new Span();
        totalHoursSpan.SetValue(Span.StyleProperty, FindResource("Body_Regular"));
        totalHoursSpan.SetValue(Span.TextProperty, Translate("lblTotalHours"));

        // The spans join in this order: benefit code, " | ", hours, then the translated
        // total-hours text. A code X with hours 8.0 reads "X | 8.0" followed by that text.
        var hoursText = new FormattedString();
        hoursText.Spans.Add(benefitCodeSpan);
        hoursText.Spans.Add(separatorSpan);
        hoursText.Spans.Add(hoursSpan);
        hoursText.Spans.Add(totalHoursSpan);
        hoursLabel.FormattedText = hoursText;
        grid.Children.Add(hoursLabel);

        // Date
        var dateLabel = new Label
        {
            Margin = new Thickness(24, 5, 0, 0),
            VerticalTextAlignment = TextAlignment.Center
        };
        Grid.SetRow(dateLabel, 1);
        Grid.SetColumn(dateLabel, 0);
        Grid.SetColumnSpan(dateLabel, 2);
        dateLabel.SetBinding(Element.AutomationIdProperty, new Binding("NewTimeOffShortDateFormatted", stringFormat: "TimeOffDate {0}"));
        dateLabel.SetValue(VisualElement.StyleProperty, FindResource("H4"));
        dateLabel.SetBinding(Label.TextProperty, new Binding("NewTimeOffShortDateFormatted"));
        grid.Children.Add(dateLabel);

        // Status text
        var statusLabel = new Label
        {
            Margin = new Thickness(0, 5, 0, 10),
            VerticalTextAlignment = TextAlignment.Center
        };
        Grid.SetRow(statusLabel, 2);
        Grid.SetColumn(statusLabel, 1);
        statusLabel.SetBinding(Element.AutomationIdProperty, new Binding("NewTimeOffShortDateFormatted", stringFormat: "TimeOffStatus {0}"));
        statusLabel.SetValue(VisualElement.StyleProperty, FindResource("Body_Regular"));
        // Colors are resolved once, when the trigger is built, so the trigger keeps whatever
        // resource value existed at that moment.
        AddStatusColorTrigger(statusLabel, "PENDING", "fg-muted");
        AddStatusColorTrigger(statusLabel, "REQUEST PENDING", "fg-muted");
        AddStatusColorTrigger(statusLabel, "DENIED", "error-default");
        AddStatusColorTrigger(statusLabel, "AUTO DENIED", "error-default");
        AddStatusColorTrigger(statusLabel, "APPROVED", "success-default");
        AddStatusColorTrigger(statusLabel, "AUTO APPROVED", "success-default");

        var statusSpan = new Span();
        // The shown text uses the sentence-cased property, while the triggers above compare
        // against the raw TimeOffStatus.
        statusSpan.SetBinding(Span.TextProperty, new Binding("TimeOffStatusSentenceCased"));
        var statusText = new FormattedString();
        statusText.Spans.Add(statusSpan);
        statusLabel.FormattedText = statusText;
        grid.Children.Add(statusLabel);

        // Chevron
        var chevron = new SvgCachedImage
        {
            Margin = new Thickness(0, 0, 24, 0),
            AutomationId = "NavigateChevron",
            HeightRequest = 13,
            HorizontalOptions = LayoutOptions.End,
            VerticalOptions = LayoutOptions.Center,
            WidthRequest = 18
        };
        Grid.SetRow(chevron, 1);
        Grid.SetColumn(chevron, 2);
        chevron.SetValue(VisualElement.BackgroundColorProperty, FindResource("White"));
        // Unlike the status icon, the chevron's image is fixed and set directly rather than
        // through triggers.
        chevron.SetValue(CachedImage.SourceProperty, SvgSource("chevron_right"));
        grid.Children.Add(chevron);

        // Separator
        var separator = new BoxView
        {
            Margin = new Thickness(0, 0, 0, 0),
            HeightRequest = 7
        };
        // With no column set, the separator starts at column 0 and spans all three columns.
        Grid.SetRow(separator, 3);
        Grid.SetColumnSpan(separator, 3);
        separator.SetValue(VisualElement.StyleProperty, FindResource("Gray_Separator"));
        grid.Children.Add(separator);

        return grid;
    }

    /// <summary>
    /// Adds one trigger that sets the height, the width and the image together whenever
    /// TimeOffStatus equals the given status.
    /// </summary>
    private static void AddStatusIconTrigger(SvgCachedImage image, string status, double height, double width, string source)
    {
        var trigger = new DataTrigger(typeof(SvgCachedImage))
        {
            Binding = new Binding("TimeOffStatus"),
            Value = status
        };
        trigger.Setters.Add(new Setter { Property = VisualElement.HeightRequestProperty, Value = height });
        trigger.Setters.Add(new Setter { Property = VisualElement.WidthRequestProperty, Value = width });
        // SvgSource runs once for each call, so every trigger holds its own converted source.
        trigger.Setters.Add(new Setter { Property = CachedImage.SourceProperty, Value = SvgSource(source) });
        image.Triggers.Add(trigger);
    }

    /// <summary>
    /// Not static because FindResource reads the page's own Resources.
    /// </summary>
    private void AddStatusColorTrigger(Label label, string status, string colorKey)
    {
        var trigger = new DataTrigger(typeof(Label))
        {
            Binding = new Binding("TimeOffStatus"),
            Value = status
        };
        trigger.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = FindResource(colorKey) });
        label.Triggers.Add(trigger);
    }

    private static object SvgSource(string name)
    {
        // FFImageLoading's converter turns the bare name into an image source, and that library
        // decides how the name is resolved.
        return new FFImageLoading.Maui.ImageSourceConverter().ConvertFromInvariantString(name);
    }

    private static object Translate(string key)
    {
        // Called with a null service provider at build time, so the text is fixed when the row is
        // created.
        return ((IMarkupExtension)new TranslateResourceExtension { Text = key }).ProvideValue(null);
    }

    private object FindResource(string key)
    {
        // A page-level key wins over an application key with the same name; null comes back when
        // neither dictionary has it or there is no current Application.
        if (Resources.TryGetValue(key, out var value))
            return value;
        return Application.Current?.Resources.TryGetValue(key, out value) == true ? value : null;
    }
}
