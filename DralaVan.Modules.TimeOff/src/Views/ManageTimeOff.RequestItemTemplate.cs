/*
 * Builds in code the row template that ManageTimeOff uses to list time-off requests. Each row is a
 * ViewCell holding a vertical stack: a two-column grid (request details on the left, duration and
 * a chevron on the right) and then a separator. The labels bind to properties of the row's item.
 * Data triggers on StatusCode switch which labels are visible and what color the status text is.
 * Tapping anywhere in the stack sends the row's item to a command taken from the element named
 * "vwManageTimeOff".
 */
using FFImageLoading.Maui;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using DralaVan.Modules.TimeOff.Extensions;

namespace DralaVan.Modules.TimeOff.Views;

public partial class ManageTimeOff : ContentView
{
    /// <summary>
    /// Each read of this property creates a new DataTemplate. The template calls CreateRequestCell
    /// once for every cell the list creates, so no controls are shared between rows.
    /// </summary>
    internal DataTemplate RequestItemTemplate => new DataTemplate(CreateRequestCell);

    private ViewCell CreateRequestCell()
    {
        var cellLayout = new StackLayout
        {
            Spacing = 0d
        };
        // Both the outer stack and the grid are painted white, so the whole tappable row shows one
        // background.
        cellLayout.SetValue(VisualElement.BackgroundColorProperty, FindResource("White"));

        var tapRecognizer = new TapGestureRecognizer
        {
            NumberOfTapsRequired = 1
        };
        // A cell's BindingContext is its row item, so the command cannot be bound directly. Using
        // the named element as the source and the path "BindingContext.ShowDetailsCommand" reads
        // the command from that element's context instead.
        tapRecognizer.SetBinding(TapGestureRecognizer.CommandProperty,
            new Binding("BindingContext.ShowDetailsCommand", source: FindByName("vwManageTimeOff")));
        // The "." path passes the whole row item as the command parameter.
        tapRecognizer.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
        cellLayout.GestureRecognizers.Add(tapRecognizer);

        var grid = new Grid
        {
            BackgroundColor = Colors.White,
            RowDefinitions =
            {
                new RowDefinition { Height = GridLength.Auto }
            },
            ColumnDefinitions =
            {
                new ColumnDefinition { Width = new GridLength(60d, GridUnitType.Star) },
                new ColumnDefinition { Width = new GridLength(40d, GridUnitType.Star) }
            }
        };

        var detailsLayout = new StackLayout
        {
            Margin = new Thickness(24d, 18d),
            HorizontalOptions = LayoutOptions.StartAndExpand,
            Orientation = StackOrientation.Vertical,
            Spacing = 2d
        };
        Grid.SetRow(detailsLayout, 0);
        Grid.SetColumn(detailsLayout, 0);

        // This label starts hidden and is shown only while StatusCode equals "Pending". The status
        // label below does the reverse, so a pending row shows its submitted date and every other
        // row shows its status.
        var submittedLabel = new Label
        {
            IsVisible = false
        };
        submittedLabel.SetBinding(Element.AutomationIdProperty, new Binding("EmployeeName", stringFormat: "SubmittedDate {0}"));
        submittedLabel.SetValue(VisualElement.StyleProperty, FindResource("Body_Regular"));
        submittedLabel.SetBinding(Label.TextProperty, new Binding("WhenSubmitted"));
        submittedLabel.Triggers.Add(CreateStatusTrigger("Pending", VisualElement.IsVisibleProperty, true));
        detailsLayout.Children.Add(submittedLabel);

        var statusLabel = new Label
        {
            IsVisible = true
        };
        statusLabel.SetBinding(Element.AutomationIdProperty, new Binding("StatusFormatted"));
        statusLabel.SetValue(VisualElement.StyleProperty, FindResource("Body_Regular"));
        statusLabel.SetBinding(Label.TextProperty, new Binding("StatusFormatted"));
        statusLabel.Triggers.Add(CreateStatusTrigger("Pending", VisualElement.IsVisibleProperty, false));
        // The color triggers compare the raw StatusCode, while the label's text shows
        // StatusFormatted. A code must match one of these strings exactly to be colored. Any other
        // code keeps the color from the "Body_Regular" style.
        statusLabel.Triggers.Add(CreateStatusTrigger("Approved", Label.TextColorProperty, FindResource("Green400")));
        statusLabel.Triggers.Add(CreateStatusTrigger("Canceled", Label.TextColorProperty, FindResource("Red400")));
        statusLabel.Triggers.Add(CreateStatusTrigger("Auto Approved", Label.TextColorProperty, FindResource("Green400")));
        statusLabel.Triggers.Add(CreateStatusTrigger("Denied", Label.TextColorProperty, FindResource("Red400")));
        statusLabel.Triggers.Add(CreateStatusTrigger("Auto Denied", Label.TextColorProperty, FindResource("Red400")));
        detailsLayout.Children.Add(statusLabel);

        var employeeLabel = new Label();
        employeeLabel.SetBinding(Element.AutomationIdProperty, new Binding("EmployeeName", stringFormat: "EmpName {0}"));
        employeeLabel.SetValue(VisualElement.StyleProperty, FindResource("H4"));
        employeeLabel.SetBinding(Label.TextProperty, new Binding("EmployeeName"));
        detailsLayout.Children.Add(employeeLabel);

        var clientLayout = new StackLayout
        {
            HorizontalOptions = LayoutOptions.StartAndExpand,
            Orientation = StackOrientation.Horizontal,
            VerticalOptions = LayoutOptions.CenterAndExpand
        };

        var clientCaptionLabel = new Label();
        clientCaptionLabel.SetBinding(Element.AutomationIdProperty, new Binding("EmployeeName", stringFormat: "RequestHours {0}"));
        clientCaptionLabel.SetValue(VisualElement.StyleProperty, FindResource("Body_Regular"));
        var clientCaptionSpan = new Span();
        // The caption text is resolved once, when the cell is built, by calling the translation
        // extension's ProvideValue with no service provider. The " -" span is then added after the
        // translated text.
        clientCaptionSpan.SetValue(Span.TextProperty,
            ((IMarkupExtension)new TranslateResourceExtension { Text = "ClientID" }).ProvideValue(null));
        var formattedCaption = new FormattedString();
        formattedCaption.Spans.Add(clientCaptionSpan);
        formattedCaption.Spans.Add(new Span { Text = " -" });
        clientCaptionLabel.FormattedText = formattedCaption;
        clientLayout.Children.Add(clientCaptionLabel);

        var clientIdLabel = new Label();
        clientIdLabel.SetBinding(Element.AutomationIdProperty, new Binding("EmployeeName", stringFormat: "BenefitCode {0}"));
        clientIdLabel.SetValue(VisualElement.StyleProperty, FindResource("Body_Regular"));
        clientIdLabel.SetBinding(Label.TextProperty, new Binding("ClientId"));
        clientLayout.Children.Add(clientIdLabel);
        detailsLayout.Children.Add(clientLayout);

        // The hours and the benefit code sit side by side with no spacing between them, so any gap
        // must come from the bound text itself.
        var hoursLayout = new StackLayout
        {
            BackgroundColor = Colors.White,
            HorizontalOptions = LayoutOptions.StartAndExpand,
            Orientation = StackOrientation.Horizontal,
            Spacing = 0d
        };

        var hoursLabel = new Label();
        hoursLabel.SetBinding(Element.AutomationIdProperty, new Binding("EmployeeName", stringFormat: "RequestHours {0}"));
        hoursLabel.SetValue(VisualElement.StyleProperty, FindResource("Body_Regular"));
        hoursLabel.SetBinding(Label.TextProperty, new Binding("HoursTakenFormatted"));
        hoursLayout.Children.Add(hoursLabel);

        var benefitCodeLabel = new Label();
        benefitCodeLabel.SetBinding(Element.AutomationIdProperty, new Binding("EmployeeName", stringFormat: "BenefitCode {0}"));
        benefitCodeLabel.SetValue(VisualElement.StyleProperty, FindResource("Body_Regular"));
        benefitCodeLabel.SetBinding(Label.TextProperty, new Binding("BenefitCode"));
        hoursLayout.Children.Add(benefitCodeLabel);
        detailsLayout.Children.Add(hoursLayout);
        grid.Children.Add(detailsLayout);

        // This layout goes in the right-hand column. Its right margin of 20 keeps the chevron away
        // from the edge.
        var durationLayout = new StackLayout
        {
            Margin = new Thickness(0d, 0d, 20d, 0d),
            BackgroundColor = Colors.White,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            Orientation = StackOrientation.Horizontal,
            VerticalOptions = LayoutOptions.FillAndExpand
        };
        Grid.SetRow(durationLayout, 0);
        Grid.SetColumn(durationLayout, 1);

        // EndAndExpand pushes the duration text toward the right. The chevron follows it, 10 units
        // to its right.
        var durationLabel = new Label
        {
            HorizontalOptions = LayoutOptions.EndAndExpand
        };
        durationLabel.SetValue(VisualElement.StyleProperty, FindResource("H5"));
        durationLabel.SetBinding(Label.TextProperty, new Binding("PTODuration"));
        durationLabel.VerticalOptions = LayoutOptions.CenterAndExpand;
        durationLayout.Children.Add(durationLabel);

        var chevronImage = new SvgCachedImage
        {
            Margin = new Thickness(10d, 0d, 0d, 0d),
            Aspect = Aspect.AspectFit,
            HeightRequest = 15d,
            HorizontalOptions = LayoutOptions.End,
            VerticalOptions = LayoutOptions.Center,
            WidthRequest = 9d
        };
        // The image source is built from the string "chevron_right" using FFImageLoading's own
        // converter, which the SVG image control takes as its source.
        chevronImage.SetValue(CachedImage.SourceProperty,
            new FFImageLoading.Maui.ImageSourceConverter().ConvertFromInvariantString("chevron_right"));
        durationLayout.Children.Add(chevronImage);
        grid.Children.Add(durationLayout);
        cellLayout.Children.Add(grid);

        // The separator is added under the grid inside the tappable stack, so tapping it also
        // opens the details.
        var separator = new BoxView();
        separator.SetValue(VisualElement.StyleProperty, FindResource("Gray_Separator"));
        cellLayout.Children.Add(separator);

        return new ViewCell
        {
            View = cellLayout
        };
    }

    /// <summary>
    /// Creates a Label trigger that applies the setter while the bound StatusCode equals
    /// statusCode. When the code no longer matches, the property goes back to its earlier value.
    /// The same helper handles both the IsVisible and the TextColor cases, because the value is
    /// passed as an object.
    /// </summary>
    private static DataTrigger CreateStatusTrigger(string statusCode, BindableProperty property, object value)
    {
        var trigger = new DataTrigger(typeof(Label))
        {
            Binding = new Binding("StatusCode"),
            Value = statusCode
        };
        trigger.Setters.Add(new Setter { Property = property, Value = value });
        return trigger;
    }
}
