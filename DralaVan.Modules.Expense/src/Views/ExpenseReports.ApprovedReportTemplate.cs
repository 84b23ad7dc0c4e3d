/*
 * Builds in code the view tree for one approved expense report row: a tappable vertical stack
 * holding a two-column grid, with report details on the left and a chevron on the right, and a
 * gray separator below. Every style, color and converter is fetched by key through
 * FindTemplateResource, and the `as` casts turn any missing or mismatched entry into a null
 * property value instead of an exception. Bindings without an explicit source resolve against the
 * row's own binding context, while the tap command is taken from vwExpenseReport.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace DralaVan.Modules.Expense.Views;

public partial class ExpenseReports : ContentPage
{
    /// <summary>
    /// Each call creates a new, independent set of views and bindings; nothing is cached between
    /// calls.
    /// </summary>
    private object LoadExpenseReportTemplate()
    {
        var root = new StackLayout
        {
            AutomationId = "slDraftListItems",
            BackgroundColor = FindTemplateResource("White") as Color,
            Padding = new Thickness(0d),
            Spacing = 0d,
            VerticalOptions = LayoutOptions.Center,
            HorizontalOptions = LayoutOptions.Fill,
            Orientation = StackOrientation.Vertical
        };

        var tapGesture = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
        // Setting vwExpenseReport as the source makes the path resolve NavigateCommand on that
        // view's binding context rather than on the row item, and the "." binding below hands the
        // row's whole binding context to the command as its parameter.
        tapGesture.SetBinding(TapGestureRecognizer.CommandProperty,
            new Binding("BindingContext.NavigateCommand", source: vwExpenseReport));
        tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
        root.GestureRecognizers.Add(tapGesture);

        var grid = new Grid();
        // The star column takes whatever width the auto column leaves, so the chevron keeps its
        // size and the details shrink on narrow screens.
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

        var details = new StackLayout
        {
            Spacing = 4d,
            Margin = new Thickness(24d, 16d, 0d, 16d),
            Orientation = StackOrientation.Vertical
        };
        Grid.SetColumn(details, 0);

        var reportIdLabel = new Label { Style = FindTemplateResource("Body_Regular") as Style };
        reportIdLabel.SetBinding(Element.AutomationIdProperty, new Binding("ReportId"));
        // The same ReportId feeds both bindings, so an id of 1234 shows as "ER#1234" while the
        // automation id is just "1234".
        reportIdLabel.SetBinding(Label.TextProperty, new Binding("ReportId", stringFormat: "ER#{0}"));
        details.Children.Add(reportIdLabel);

        // Tail truncation keeps a long title on one line, ending in an ellipsis within the star
        // column instead of wrapping.
        var titleLabel = new Label
        {
            LineBreakMode = Microsoft.Maui.LineBreakMode.TailTruncation,
            Style = FindTemplateResource("H4") as Style
        };
        titleLabel.SetBinding(Element.AutomationIdProperty, new Binding("Title"));
        titleLabel.SetBinding(Label.TextProperty, new Binding("Title"));
        details.Children.Add(titleLabel);

        var datesLayout = new StackLayout { Orientation = StackOrientation.Horizontal };

        var startDateLabel = new Label { Style = FindTemplateResource("Body_Regular") as Style };
        startDateLabel.SetBinding(Element.AutomationIdProperty, new Binding("ReportstartDate"));
        startDateLabel.SetBinding(Label.TextProperty, new Binding("ReportstartDate"));
        datesLayout.Children.Add(startDateLabel);

        var separatorLabel = new Label
        {
            AutomationId = "lblSeparator",
            Style = FindTemplateResource("Body_Regular") as Style,
            Text = "-"
        };
        datesLayout.Children.Add(separatorLabel);

        var endDateLabel = new Label { Style = FindTemplateResource("Body_Regular") as Style };
        endDateLabel.SetBinding(Element.AutomationIdProperty, new Binding("ReportEndDate"));
        endDateLabel.SetBinding(Label.TextProperty, new Binding("ReportEndDate"));
        datesLayout.Children.Add(endDateLabel);

        details.Children.Add(datesLayout);

        var totalLayout = new StackLayout
        {
            AutomationId = "slApprovedTotal",
            Orientation = StackOrientation.Horizontal,
            Padding = new Thickness(0d),
            HorizontalOptions = LayoutOptions.StartAndExpand
        };

        var totalLabel = new Label
        {
            AutomationId = "lblApprovedTotal",
            Style = FindTemplateResource("Body_Regular") as Style
        };
        // The converter runs before the format string, so a converted value of "12.50" displays as
        // "$12.50"; if the converter key is missing, the raw Total is formatted instead.
        totalLabel.SetBinding(Label.TextProperty, new Binding("Total",
            converter: FindTemplateResource("currencyConverter") as IValueConverter,
            stringFormat: "${0}"));
        totalLayout.Children.Add(totalLabel);

        var currencyLabel = new Label
        {
            AutomationId = "lblApprovedCurrnecy",
            Style = FindTemplateResource("Body_Regular") as Style
        };
        currencyLabel.SetBinding(Label.TextProperty, new Binding("Currency"));
        totalLayout.Children.Add(currencyLabel);

        details.Children.Add(totalLayout);

        var statusLayout = new StackLayout
        {
            Orientation = StackOrientation.Horizontal,
            AutomationId = "slApprovedReportStatus",
            Spacing = 0d,
            Padding = new Thickness(0d)
        };
        // The whole status row shows or hides with StatusState, so the green indicator text only
        // appears while that value is true.
        statusLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("StatusState"));

        var statusLabel = new Label
        {
            Margin = new Thickness(2d, 0d, 0d, 0d),
            Style = FindTemplateResource("Body_Regular") as Style,
            TextColor = FindTemplateResource("Green400") as Color
        };
        statusLabel.SetBinding(Label.TextProperty, new Binding("ReportStatusIndicator"));
        // The indicator text doubles as the automation id, so it changes whenever the status text
        // changes.
        statusLabel.SetBinding(Element.AutomationIdProperty, new Binding("ReportStatusIndicator"));
        statusLayout.Children.Add(statusLabel);

        details.Children.Add(statusLayout);
        grid.Children.Add(details);

        var chevron = new FFImageLoading.Maui.SvgCachedImage
        {
            AutomationId = "svgImages",
            Margin = new Thickness(0d, 16d, 24d, 16d),
            HeightRequest = 15d,
            WidthRequest = 15d,
            HorizontalOptions = LayoutOptions.EndAndExpand,
            VerticalOptions = LayoutOptions.Center
        };
        // The auto column sizes to the chevron's 15 width request plus its 24 right margin, 39 in
        // total.
        Grid.SetColumn(chevron, 1);
        chevron.SetValue(FFImageLoading.Maui.CachedImage.AspectProperty, Microsoft.Maui.Aspect.AspectFit);
        // The image source is converted from the plain name "chevron_right", and FFImageLoading
        // resolves it to an image.
        chevron.SetValue(FFImageLoading.Maui.CachedImage.SourceProperty,
            new FFImageLoading.Maui.ImageSourceConverter().ConvertFromInvariantString("chevron_right"));
        grid.Children.Add(chevron);

        root.Children.Add(grid);

        var separator = new BoxView { Style = FindTemplateResource("Gray_Separator") as Style };
        root.Children.Add(separator);

        return root;
    }

    private object FindTemplateResource(string key)
    {
        // Page resources are checked first, so a page key shadows an application key with the same
        // name. The null check on Application.Current lets the lookup fall through to null when no
        // application is running, and a key found in neither place also yields null.
        if (Resources != null && Resources.TryGetValue(key, out var value))
            return value;
        if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
            return value;
        return null;
    }
}
