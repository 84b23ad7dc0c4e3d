/*
 * Builds in code the list-item template for a page of schedule requests, and sets the page's
 * binding context to a request view model taken from the module's resolver. One template serves
 * every request kind: it stacks trade, cover, open and drop sections, each visible only while its
 * flag on the bound item is true. Each section is assembled from shared helpers for a colored side
 * bar, a header, a start–end time row and a status label. Styles and colors come from resource
 * keys looked up on the page first, then on the application.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;

using DralaVan.Modules.Schedule.ViewModels;
using DralaVan.Modules.Schedule.Converters;
using DralaVan.Modules.Schedule.Extensions;

namespace DralaVan.Modules.Schedule.Views;
[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class RequestsView : ContentPage
{
    #region Constructor

    public RequestsView()
    {
        InitializeComponent();
        // The template's tap command is read through this page's BindingContext, so the resolved
        // view model must expose OpenRequestDetailsCommand.
        this.BindingContext = DralaVan.Modules.Schedule.Module.Resolver
            .GetService<RequestsViewModel>();
    }
    #endregion

    #region Request Template

    private DataTemplate CreateRequestTemplate()
    {
        // The factory runs once per displayed item, so every item gets its own views and its own
        // tap gesture.
        return new DataTemplate(() =>
        {
            var root = new StackLayout { Spacing = 0, Padding = new Thickness(0) };

            var tapGesture = new TapGestureRecognizer();
            // Inside the template the BindingContext is the request item, so source: this routes
            // the path through the page to reach the view model's command.
            tapGesture.SetBinding(TapGestureRecognizer.CommandProperty,
                new Binding("BindingContext.OpenRequestDetailsCommand", source: this));
            // The "." path passes the whole request item as the command parameter.
            tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            root.GestureRecognizers.Add(tapGesture);

            // All four sections are always added, and their visibility bindings decide which show.
            // If several flags are true, several sections appear; if none are, the item shows
            // nothing.
            root.Children.Add(CreateRequestSection(
                "IsTradeRequest",
                "ShiftTradeRequest.AnotherEmployeeShift.ShiftColor",
                CreateHorizontalRow(
                    CreateLabel(Translate("TradeShift"), "Tag"),
                    CreateLabel(" - ", "Tag"),
                    CreateBoundLabel("ShiftTradeRequest.AnotherEmployeeShift.EmployeeName", "Tag")),
                "ShiftTradeRequest.AnotherEmployeeShift.StartAt",
                "ShiftTradeRequest.AnotherEmployeeShift.EndAt",
                "ShiftTradeRequest.Status"));

            root.Children.Add(CreateRequestSection(
                "IsReplaceRequest",
                "ShiftReplaceRequest.ShiftColor",
                CreateHorizontalRow(
                    CreateLabel(Translate("CoverShift"), "Tag"),
                    CreateLabel(" - ", "Tag"),
                    CreateBoundLabel("ShiftReplaceRequest.CandidateFullName", "Tag")),
                "ShiftReplaceRequest.CoverRequestStartAt",
                "ShiftReplaceRequest.CoverRequestEndAt",
                "ShiftReplaceRequest.Status"));

            root.Children.Add(CreateRequestSection(
                "IsOpenShiftRequest",
                "ShiftOpenRequest.ShiftColor",
                CreateHorizontalRow(
                    CreateLabel(Translate("OpenShift"), "Tag")),
                "ShiftOpenRequest.ShiftStartAt",
                "ShiftOpenRequest.ShiftEndAt",
                "ShiftOpenRequest.Status"));

            // The drop header is a single label rather than a horizontal row, because it has no
            // name part.
            root.Children.Add(CreateRequestSection(
                "IsDropShiftRequest",
                "ShiftDropRequest.ShiftColor",
                CreateLabel(Translate("DropShift"), "Tag"),
                "ShiftDropRequest.ShiftStartAt",
                "ShiftDropRequest.ShiftEndAt",
                "ShiftDropRequest.Status"));

            return root;
        });
    }

    private View CreateRequestSection(string visibilityPath, string shiftColorPath, View header,
        string startPath, string endPath, string statusPath)
    {
        var section = new StackLayout { BackgroundColor = Colors.White, Spacing = 4 };
        section.SetBinding(VisualElement.IsVisibleProperty, new Binding(visibilityPath));

        var grid = new Grid();
        grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
        // A fixed 4-unit first column holds the color strip, and the star column gives the details
        // all remaining width.
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(4) });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

        var shiftColor = new BoxView { AutomationId = "bvShiftColor" };
        // The format puts "#" before the bound value, so a value such as FF8800 becomes "#FF8800"
        // before it reaches the color property.
        shiftColor.SetBinding(BoxView.ColorProperty, new Binding(shiftColorPath, stringFormat: "#{0}"));
        Grid.SetColumn(shiftColor, 0);
        Grid.SetRow(shiftColor, 0);
        grid.Children.Add(shiftColor);

        var details = new StackLayout { Spacing = 4, Padding = new Thickness(24, 16, 24, 16) };
        Grid.SetColumn(details, 1);
        Grid.SetRow(details, 0);
        details.Children.Add(header);
        details.Children.Add(CreateTimeRow(startPath, endPath));
        // The converter turns the status value into display text.
        details.Children.Add(CreateBoundLabel(statusPath, "Tag", converter: new EnumToStringConverter()));
        grid.Children.Add(details);

        section.Children.Add(grid);

        // The -3 top margin works against the section's Spacing of 4, so the line sits 1 unit
        // below the grid.
        var separator = new BoxView
        {
            HeightRequest = 1,
            Margin = new Thickness(0, -3, 0, 0),
            BackgroundColor = (Color)GetResourceValue("Gray200")
        };
        section.Children.Add(separator);

        return section;
    }

    private View CreateTimeRow(string startPath, string endPath)
    {
        // The start shows the weekday, month/day and 12-hour time. The end shows only the time, so
        // the row reads as one span.
        return CreateHorizontalRow(
            CreateBoundLabel(startPath, "H5", stringFormat: "{0:ddd, MM/dd - hh:mm tt}"),
            CreateLabel(" - ", "H5"),
            CreateBoundLabel(endPath, "H5", stringFormat: "{0:hh:mm tt}"));
    }

    /// <summary>
    /// Children are added in argument order, left to right.
    /// </summary>
    private static View CreateHorizontalRow(params View[] children)
    {
        var row = new StackLayout { Orientation = StackOrientation.Horizontal };
        foreach (var child in children)
            row.Children.Add(child);
        return row;
    }

    private Label CreateLabel(string text, string styleKey)
    {
        return new Label { Text = text, Style = (Style)GetResourceValue(styleKey) };
    }

    private Label CreateBoundLabel(string path, string styleKey, IValueConverter converter = null, string stringFormat = null)
    {
        // If the style key is found in neither dictionary, GetResourceValue yields null and the
        // label keeps its default style.
        var label = new Label { Style = (Style)GetResourceValue(styleKey) };
        label.SetBinding(Label.TextProperty, new Binding(path, converter: converter, stringFormat: stringFormat));
        return label;
    }

    /// <summary>
    /// The extension is asked for a string once with no service provider, so the text is fixed when
    /// the view is built and is not a live binding.
    /// </summary>
    private static string Translate(string key)
    {
        var extension = new TranslateResourceExtension { Text = key };
        return (string)((IMarkupExtension)extension).ProvideValue(null);
    }

    private object GetResourceValue(string key)
    {
        // Page resources take precedence over application resources for the same key; null is
        // returned when neither has it.
        if (Resources != null && Resources.TryGetValue(key, out var value))
            return value;
        if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
            return value;
        return null;
    }
    #endregion
}
