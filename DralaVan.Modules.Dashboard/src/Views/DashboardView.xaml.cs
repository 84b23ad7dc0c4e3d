/*
 * Builds a dashboard tile's view tree in code and finds its resources on the page first, then on
 * the application. CreateFeatureTile nests a three-row Grid inside an outer StackLayout: a header,
 * a one-unit partition line, and a body row where the "done" panel sits on top of a loading tile.
 * Every color, style and converter lookup goes through FindResource, which returns null when
 * neither dictionary has the key. Apart from the tap command, no binding names a source, so the
 * tile reads its data from the BindingContext it inherits or is given.
 */
using Microsoft.Maui.Controls.Internals;
using DralaVan.Modules.Dashboard.Controls;
using DralaVan.Shared.Helpers;

namespace DralaVan.Modules.Dashboard.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class DashboardView : ContentPage
{
    /// <summary>
    /// Builds a new, unshared tree on each call and returns its root. Each element gets a StyleId,
    /// and the key elements are also registered by name in a scope that belongs to this root.
    /// </summary>
    private View CreateFeatureTile()
    {
        // Looked up once and reused by all four row labels. Each label's IsVisible is derived from
        // its own text property through this converter.
        var inverseIsNullOrEmpty = (IValueConverter)FindResource("InverseIsNullOrEmptyToBoolConverter");

        var slTile = new StackLayout
        {
            StyleId = "slTile",
            Margin = new Thickness(0),
            Orientation = StackOrientation.Vertical,
            Spacing = 0,
            VerticalOptions = LayoutOptions.FillAndExpand
        };
        // The padding comes from the item's TileMargin. The slTile background set below shows in
        // that padded band around the grid, whose background is set separately.
        slTile.SetBinding(Microsoft.Maui.Controls.Layout.PaddingProperty, new Binding("TileMargin"));
        // For a Title of "Sales" this gives "slTileSales". The ids below add an underscore, for
        // example "slDone_Sales".
        slTile.SetBinding(Element.AutomationIdProperty, new Binding("Title", stringFormat: "slTile{0}"));
        slTile.SetValue(VisualElement.BackgroundColorProperty, FindResource("Gray100"));
        slTile.SetBinding(VisualElement.IsVisibleProperty, new Binding("ShowTile"));

        var tapGesture = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
        // The command is read from vwHome's BindingContext, not from the tile's own context, which
        // is the item. The "." parameter hands the item itself to the command.
        tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.TappedOnTileCommand", source: vwHome));
        tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
        slTile.GestureRecognizers.Add(tapGesture);

        // The rows are an auto-sized header, a partition fixed at one unit high, and a body that
        // takes the remaining height.
        var grid = new Grid
        {
            Margin = new Thickness(0, 0, 0, 0),
            HorizontalOptions = LayoutOptions.FillAndExpand,
            VerticalOptions = LayoutOptions.FillAndExpand,
            RowDefinitions =
            {
                new RowDefinition { Height = GridLength.Auto },
                new RowDefinition { Height = new GridLength(1) },
                new RowDefinition { Height = GridLength.Star }
            }
        };
        grid.SetValue(VisualElement.BackgroundColorProperty, FindResource("White"));

        var header = new DashboardHeader();
        Grid.SetRow(header, 0);
        Grid.SetColumn(header, 0);
        grid.Children.Add(header);

        var tilePartition = new BoxView { StyleId = "tilePartition" };
        Grid.SetRow(tilePartition, 1);
        Grid.SetColumn(tilePartition, 0);
        Grid.SetColumnSpan(tilePartition, 6);
        tilePartition.SetValue(VisualElement.BackgroundColorProperty, FindResource("Gray100"));
        grid.Children.Add(tilePartition);

        // The loading tile shares row 2 with slDone. Because slDone is added later, it covers the
        // loading tile whenever ShowDoneTemplate makes it visible.
        var loadingTile = new DashboardLoadingTile();
        Grid.SetRow(loadingTile, 2);
        Grid.SetColumn(loadingTile, 0);
        grid.Children.Add(loadingTile);

        // Text is inset 50 units from the left and 15 from the top and bottom.
        var slDone = new StackLayout
        {
            StyleId = "slDone",
            Padding = new Thickness(50, 15, 0, 15),
            HorizontalOptions = LayoutOptions.FillAndExpand,
            Orientation = StackOrientation.Vertical,
            Spacing = 4,
            VerticalOptions = LayoutOptions.FillAndExpand
        };
        Grid.SetRow(slDone, 2);
        Grid.SetColumn(slDone, 0);
        Grid.SetColumnSpan(slDone, 3);
        slDone.SetBinding(Element.AutomationIdProperty, new Binding("Title", stringFormat: "slDone_{0}"));
        slDone.SetValue(VisualElement.BackgroundColorProperty, FindResource("White"));
        slDone.SetBinding(VisualElement.IsVisibleProperty, new Binding("ShowDoneTemplate"));

        var slDataRow1 = new StackLayout
        {
            StyleId = "slDataRow1",
            Padding = new Thickness(0),
            Orientation = StackOrientation.Horizontal,
            Spacing = 0
        };

        var lblDataRowPart1 = new Label
        {
            StyleId = "lblDataRowPart1",
            HorizontalTextAlignment = TextAlignment.Start
        };
        lblDataRowPart1.SetBinding(Element.AutomationIdProperty, new Binding("Title", stringFormat: "slDone_lblDataRowPart1_{0}"));
        lblDataRowPart1.SetBinding(VisualElement.IsVisibleProperty, new Binding("DataRow1", converter: inverseIsNullOrEmpty));
        lblDataRowPart1.SetValue(VisualElement.StyleProperty, FindResource("Body_Regular"));
        lblDataRowPart1.SetBinding(Label.TextProperty, new Binding("DataRow1"));
        slDataRow1.Children.Add(lblDataRowPart1);

        var lblDataRowPart2 = new Label
        {
            StyleId = "lblDataRowPart2",
            HorizontalTextAlignment = TextAlignment.Start
        };
        lblDataRowPart2.SetBinding(Element.AutomationIdProperty, new Binding("Title", stringFormat: "slDone_lblDataRowPart2_{0}"));
        // The second part appears only when DataRow1Part2 passes the converter. Its text is a
        // comma followed by the value with no space, so DataRow1 "Open" and DataRow1Part2 "3 late"
        // read "Open,3 late", with the second value in the Body_Regular_Red400 style.
        lblDataRowPart2.SetBinding(VisualElement.IsVisibleProperty, new Binding("DataRow1Part2", converter: inverseIsNullOrEmpty));

        var commaSpan = new Span { Text = "," };
        commaSpan.SetValue(Span.StyleProperty, FindResource("Body_Regular"));
        var dataRow1Part2Span = new Span();
        dataRow1Part2Span.SetValue(Span.StyleProperty, FindResource("Body_Regular_Red400"));
        dataRow1Part2Span.SetBinding(Span.TextProperty, new Binding("DataRow1Part2"));
        var formattedString = new FormattedString();
        formattedString.Spans.Add(commaSpan);
        formattedString.Spans.Add(dataRow1Part2Span);
        lblDataRowPart2.FormattedText = formattedString;

        // Italic applies while IsdataRow1Italic matches "true". Trigger setters are undone when
        // the condition stops holding.
        var italicTrigger = new DataTrigger(typeof(Label))
        {
            Binding = new Binding("IsdataRow1Italic"),
            Value = "true"
        };
        italicTrigger.Setters.Add(new Setter { Property = Label.FontAttributesProperty, Value = FontAttributes.Italic });
        lblDataRowPart2.Triggers.Add(italicTrigger);
        slDataRow1.Children.Add(lblDataRowPart2);
        slDone.Children.Add(slDataRow1);

        var lblDataRow2 = new Label
        {
            StyleId = "lblDataRow2",
            HorizontalTextAlignment = TextAlignment.Start
        };
        lblDataRow2.SetBinding(Element.AutomationIdProperty, new Binding("Title", stringFormat: "slDone_lblDataRow2_{0}"));
        lblDataRow2.SetBinding(VisualElement.IsVisibleProperty, new Binding("DataRow2", converter: inverseIsNullOrEmpty));
        lblDataRow2.SetValue(VisualElement.StyleProperty, FindResource("Body_Regular"));
        lblDataRow2.SetBinding(Label.TextProperty, new Binding("DataRow2"));

        // Swaps the whole style to H5 rather than changing only the font attributes. When neither
        // trigger matches, the style set directly above stays in place.
        var boldTrigger = new DataTrigger(typeof(Label))
        {
            Binding = new Binding("IsdataRow2Bold"),
            Value = "true"
        };
        boldTrigger.Setters.Add(new Setter { Property = VisualElement.StyleProperty, Value = FindResource("H5") });
        lblDataRow2.Triggers.Add(boldTrigger);

        var regularTrigger = new DataTrigger(typeof(Label))
        {
            Binding = new Binding("IsdataRow2Bold"),
            Value = "false"
        };
        regularTrigger.Setters.Add(new Setter { Property = VisualElement.StyleProperty, Value = FindResource("Body_Regular") });
        lblDataRow2.Triggers.Add(regularTrigger);
        slDone.Children.Add(lblDataRow2);

        var lblDataRow3 = new Label
        {
            StyleId = "lblDataRow3",
            HorizontalTextAlignment = TextAlignment.Start
        };
        lblDataRow3.SetBinding(Element.AutomationIdProperty, new Binding("Title", stringFormat: "slDone_lblDataRow3_{0}"));
        lblDataRow3.SetBinding(VisualElement.IsVisibleProperty, new Binding("DataRow3", converter: inverseIsNullOrEmpty));
        lblDataRow3.SetValue(VisualElement.StyleProperty, FindResource("Body_Regular"));
        lblDataRow3.SetBinding(Label.TextProperty, new Binding("DataRow3"));
        slDone.Children.Add(lblDataRow3);

        grid.Children.Add(slDone);
        slTile.Children.Add(grid);

        // Giving each tile its own scope lets every tile reuse the same names without clashing, so
        // a name lookup from inside a tile finds that tile's elements. The header, grid and
        // loading tile are not registered.
        INameScope nameScope = new NameScope();
        NameScope.SetNameScope(slTile, nameScope);
        nameScope.RegisterName("slTile", slTile);
        nameScope.RegisterName("tilePartition", tilePartition);
        nameScope.RegisterName("slDone", slDone);
        nameScope.RegisterName("slDataRow1", slDataRow1);
        nameScope.RegisterName("lblDataRowPart1", lblDataRowPart1);
        nameScope.RegisterName("lblDataRowPart2", lblDataRowPart2);
        nameScope.RegisterName("lblDataRow2", lblDataRow2);
        nameScope.RegisterName("lblDataRow3", lblDataRow3);

        return slTile;
    }

    /// <summary>
    /// A key in the page's Resources wins over the same key in the application's. The method
    /// returns null when the key is in neither dictionary or when Application.Current is null, and
    /// callers pass that null on unchanged.
    /// </summary>
    private object FindResource(string key)
    {
        if (Resources.TryGetValue(key, out var value))
            return value;

        if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
            return value;

        return null;
    }
}
