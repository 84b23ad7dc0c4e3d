/*
 * Builds the element tree for one dashboard tile: a three-row Grid holding a thin partition line,
 * a loading tile, a title stack and a "done" stack of data rows. Colours, styles and converters
 * come from the local Resource helper, which checks parentValues before the application
 * dictionary. Almost every binding is relative to the tile's own binding context. The one
 * exception is the tap command, which binds to the context of the element named vwHome. Named
 * children are registered in a per-instance NameScope, and the root Grid is returned.
 */
namespace DralaVan.Modules.Dashboard.Views;

using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using DralaVan.Modules.Dashboard.Controls;

public partial class DashboardView : ContentPage
{
    private sealed partial class SubtileWithLabelTemplate
    {
        /// <summary>
        /// Creates fresh controls, a name scope and a gesture recognizer on every call, so each
        /// templated item gets its own instances; the result is the root Grid as an object.
        /// </summary>
        internal object LoadDataTemplate()
        {
            // Walks parentValues in order and returns the first matching entry from a
            // VisualElement's Resources, so a key defined earlier in that sequence shadows the
            // same key later on or in the application dictionary.
            object Resource(string key)
            {
                foreach (var parent in parentValues)
                {
                    // Entries that are not VisualElement instances are skipped without being
                    // searched.
                    if (parent is VisualElement element && element.Resources.TryGetValue(key, out var value))
                    {
                        return value;
                    }
                }
                return Application.Current.Resources[key];
            }

            var gridSubtileWithLabel = new Grid();
            var boxViewSubtileBorder = new BoxView();
            var dashboardLoadingTile = new DashboardLoadingTile();
            var stackLayoutDataRows = new StackLayout();
            var subTile = new Label();
            var lblSubTileDataRow1 = new Label();
            var slDone = new StackLayout();
            var slDataRow1 = new StackLayout();
            var lblDataRowPart1 = new Label();
            var lblDataRow2 = new Label();

            // The scope is attached to the root grid, so names registered here resolve inside this
            // tile only and do not clash between repeated items built from the same template.
            var nameScope = new NameScope();
            NameScope.SetNameScope(gridSubtileWithLabel, nameScope);
            ((INameScope)nameScope).RegisterName("gridSubtileWithLabel", gridSubtileWithLabel);
            // The ??= operator keeps any StyleId already assigned and fills in the registered name
            // only when it is null; each pair below follows the same pattern.
            gridSubtileWithLabel.StyleId ??= "gridSubtileWithLabel";
            ((INameScope)nameScope).RegisterName("subtilePartition", boxViewSubtileBorder);
            boxViewSubtileBorder.StyleId ??= "subtilePartition";
            ((INameScope)nameScope).RegisterName("subTitle", subTile);
            subTile.StyleId ??= "subTitle";
            ((INameScope)nameScope).RegisterName("lblSubTileDataRow1", lblSubTileDataRow1);
            lblSubTileDataRow1.StyleId ??= "lblSubTileDataRow1";
            ((INameScope)nameScope).RegisterName("slDone", slDone);
            slDone.StyleId ??= "slDone";
            ((INameScope)nameScope).RegisterName("slDataRow1", slDataRow1);
            slDataRow1.StyleId ??= "slDataRow1";
            ((INameScope)nameScope).RegisterName("lblDataRowPart1", lblDataRowPart1);
            lblDataRowPart1.StyleId ??= "lblDataRowPart1";
            ((INameScope)nameScope).RegisterName("lblDataRow2", lblDataRow2);
            lblDataRow2.StyleId ??= "lblDataRow2";

            // Thickness(16, 0) gives 16 on the left and right and 0 on the top and bottom, while
            // the padding (0, 0, 0, 16) adds space only at the bottom.
            gridSubtileWithLabel.SetValue(View.MarginProperty, new Thickness(16, 0));
            gridSubtileWithLabel.SetValue(Layout.PaddingProperty, new Thickness(0, 0, 0, 16));
            gridSubtileWithLabel.SetValue(VisualElement.BackgroundColorProperty, Resource("White"));
            gridSubtileWithLabel.SetValue(Grid.ColumnSpacingProperty, 0d);
            gridSubtileWithLabel.SetValue(View.HorizontalOptionsProperty, LayoutOptions.FillAndExpand);
            gridSubtileWithLabel.SetValue(Grid.RowSpacingProperty, 0d);
            gridSubtileWithLabel.SetValue(View.VerticalOptionsProperty, LayoutOptions.FillAndExpand);

            // Row heights are bound to SubtilePartitionHeight, TitleHeight and DataRowHeight in
            // that order; row 0 holds the partition line, row 1 the title stack, and row 2 the
            // loading tile and done stack.
            var subtilePartitionRow = new RowDefinition();
            subtilePartitionRow.SetBinding(RowDefinition.HeightProperty, new Binding("SubtilePartitionHeight"));
            gridSubtileWithLabel.RowDefinitions.Add(subtilePartitionRow);
            var titleRow = new RowDefinition();
            titleRow.SetBinding(RowDefinition.HeightProperty, new Binding("TitleHeight"));
            gridSubtileWithLabel.RowDefinitions.Add(titleRow);
            var dataRow = new RowDefinition();
            dataRow.SetBinding(RowDefinition.HeightProperty, new Binding("DataRowHeight"));
            gridSubtileWithLabel.RowDefinitions.Add(dataRow);
            // The fixed columns of 16, 24 and 10 total 50 units, and the star column gets the
            // remaining width, so text placed in column 3 starts 50 units in from the grid's
            // content edge.
            gridSubtileWithLabel.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(16.0) });
            gridSubtileWithLabel.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(24.0) });
            gridSubtileWithLabel.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(10.0) });
            gridSubtileWithLabel.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

            // Searches _scope19, then _scope6, then _scope0 for vwHome and uses the first non-null
            // result as the command's binding source.
            var home = ((INameScope)_scope19).FindByName("vwHome")
                ?? ((INameScope)_scope6).FindByName("vwHome")
                ?? ((INameScope)_scope0).FindByName("vwHome");
            var tapGestureRecognizer = new TapGestureRecognizer();
            // The command path runs through vwHome's BindingContext, while the "." path passes
            // this tile's own binding context as the parameter, so one shared command learns which
            // item was tapped.
            tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.TappedOnTileCommand", source: home));
            tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            tapGestureRecognizer.NumberOfTapsRequired = 1;
            gridSubtileWithLabel.GestureRecognizers.Add(tapGestureRecognizer);

            // The partition line is 1 unit tall, filled with Gray100 and shown only while
            // IsSubTile is true.
            Grid.SetRow(boxViewSubtileBorder, 0);
            Grid.SetColumnSpan(boxViewSubtileBorder, 6);
            boxViewSubtileBorder.SetValue(VisualElement.BackgroundColorProperty, Resource("Gray100"));
            boxViewSubtileBorder.SetValue(VisualElement.HeightRequestProperty, 1d);
            boxViewSubtileBorder.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsSubTile"));
            gridSubtileWithLabel.Children.Add(boxViewSubtileBorder);

            // The loading tile fills row 2 from column 0 across four columns, the same row that
            // slDone occupies; slDone is added later, so it is drawn above the loading tile.
            Grid.SetRow(dashboardLoadingTile, 2);
            Grid.SetColumn(dashboardLoadingTile, 0);
            Grid.SetColumnSpan(dashboardLoadingTile, 4);
            dashboardLoadingTile.SetValue(View.HorizontalOptionsProperty, LayoutOptions.FillAndExpand);
            gridSubtileWithLabel.Children.Add(dashboardLoadingTile);

            // The title stack sits in row 1 of the star column; its margin and padding are both
            // Thickness(0, 5), so the content ends up 10 units from the top and bottom edges of
            // the row.
            Grid.SetRow(stackLayoutDataRows, 1);
            Grid.SetColumn(stackLayoutDataRows, 3);
            stackLayoutDataRows.SetValue(View.MarginProperty, new Thickness(0, 5));
            stackLayoutDataRows.SetValue(Layout.PaddingProperty, new Thickness(0, 5));
            stackLayoutDataRows.SetValue(VisualElement.BackgroundColorProperty, Resource("White"));
            // When ShowSubTile is false the whole stack is hidden, whatever its children's own
            // visibility bindings say.
            stackLayoutDataRows.SetBinding(VisualElement.IsVisibleProperty, new Binding("ShowSubTile"));

            // Worked example: a Title of "Fuel" yields the id "Tile_subTitle_Fuel"; the other
            // labels use different prefixes with the same Title, so their ids differ within one
            // tile.
            subTile.SetBinding(Element.AutomationIdProperty, new Binding("Title", stringFormat: "Tile_subTitle_{0}"));
            subTile.SetValue(Label.HorizontalTextAlignmentProperty, TextAlignment.Start);
            // Visibility follows Title through the converter found by key; the cast throws if that
            // resource is not an IValueConverter.
            subTile.SetBinding(VisualElement.IsVisibleProperty, new Binding("Title", converter: (IValueConverter)Resource("InverseIsNullOrEmptyToBoolConverter")));
            subTile.SetValue(VisualElement.StyleProperty, Resource("Body_Medium_Blue400"));
            subTile.SetBinding(Label.TextProperty, new Binding("Title"));
            subTile.SetValue(Label.VerticalTextAlignmentProperty, TextAlignment.Center);
            stackLayoutDataRows.Children.Add(subTile);

            // The 10-unit top margin separates this data row from the title above it.
            lblSubTileDataRow1.SetValue(View.MarginProperty, new Thickness(0, 10, 0, 0));
            lblSubTileDataRow1.SetValue(Label.PaddingProperty, new Thickness(0));
            lblSubTileDataRow1.SetBinding(Element.AutomationIdProperty, new Binding("Title", stringFormat: "slDone_lblSubTitleDatarow1_{0}"));
            lblSubTileDataRow1.SetValue(Label.HorizontalTextAlignmentProperty, TextAlignment.Start);
            lblSubTileDataRow1.SetBinding(VisualElement.IsVisibleProperty, new Binding("SubTileDataRow1", converter: (IValueConverter)Resource("InverseIsNullOrEmptyToBoolConverter")));
            lblSubTileDataRow1.SetValue(VisualElement.StyleProperty, Resource("Body_Regular"));
            lblSubTileDataRow1.SetBinding(Label.TextProperty, new Binding("SubTileDataRow1"));
            lblSubTileDataRow1.SetValue(Label.VerticalTextAlignmentProperty, TextAlignment.End);
            stackLayoutDataRows.Children.Add(lblSubTileDataRow1);
            // The stack is added to the grid only after its two labels are in place.
            gridSubtileWithLabel.Children.Add(stackLayoutDataRows);

            // The done stack starts at the star column of row 2, is shown while ShowDoneTemplate
            // is true, and stacks its rows vertically with a 4-unit gap and 16 units of margin
            // above and below.
            Grid.SetRow(slDone, 2);
            Grid.SetColumn(slDone, 3);
            Grid.SetColumnSpan(slDone, 3);
            slDone.SetValue(View.MarginProperty, new Thickness(0, 16));
            slDone.SetBinding(Element.AutomationIdProperty, new Binding("Title", stringFormat: "slDone_{0}"));
            slDone.SetValue(View.HorizontalOptionsProperty, LayoutOptions.FillAndExpand);
            slDone.SetBinding(VisualElement.IsVisibleProperty, new Binding("ShowDoneTemplate"));
            slDone.SetValue(StackLayout.OrientationProperty, StackOrientation.Vertical);
            slDone.SetValue(StackBase.SpacingProperty, 4d);
            slDone.SetValue(View.VerticalOptionsProperty, LayoutOptions.CenterAndExpand);

            // This horizontal row has zero padding and spacing, and it holds only lblDataRowPart1.
            slDataRow1.SetValue(Layout.PaddingProperty, new Thickness(0));
            slDataRow1.SetValue(StackLayout.OrientationProperty, StackOrientation.Horizontal);
            slDataRow1.SetValue(StackBase.SpacingProperty, 0d);

            lblDataRowPart1.SetBinding(Element.AutomationIdProperty, new Binding("Title", stringFormat: "slDone_lblDataRowPart1_{0}"));
            lblDataRowPart1.SetValue(Label.HorizontalTextAlignmentProperty, TextAlignment.Start);
            lblDataRowPart1.SetBinding(VisualElement.IsVisibleProperty, new Binding("DataRow1", converter: (IValueConverter)Resource("InverseIsNullOrEmptyToBoolConverter")));
            lblDataRowPart1.SetValue(VisualElement.StyleProperty, Resource("Body_Regular"));
            lblDataRowPart1.SetBinding(Label.TextProperty, new Binding("DataRow1"));
            slDataRow1.Children.Add(lblDataRowPart1);
            slDone.Children.Add(slDataRow1);

            // Like the other labels, this one hides itself through the converter when DataRow2
            // yields false.
            lblDataRow2.SetBinding(Element.AutomationIdProperty, new Binding("Title", stringFormat: "slDone_lblDataRow2_{0}"));
            lblDataRow2.SetValue(Label.HorizontalTextAlignmentProperty, TextAlignment.Start);
            lblDataRow2.SetBinding(VisualElement.IsVisibleProperty, new Binding("DataRow2", converter: (IValueConverter)Resource("InverseIsNullOrEmptyToBoolConverter")));
            lblDataRow2.SetValue(VisualElement.StyleProperty, Resource("Body_Regular"));
            lblDataRow2.SetBinding(Label.TextProperty, new Binding("DataRow2"));
            // The two DataTriggers on IsdataRow2Bold swap the style to H5 when the value matches
            // "true" and to Body_Regular when it matches "false"; otherwise the style set directly
            // above stays.
            lblDataRow2.Triggers.Add(new DataTrigger(typeof(Label)) { Binding = new Binding("IsdataRow2Bold"), Value = "true", Setters = { new Setter { Property = VisualElement.StyleProperty, Value = Resource("H5") } } });
            lblDataRow2.Triggers.Add(new DataTrigger(typeof(Label)) { Binding = new Binding("IsdataRow2Bold"), Value = "false", Setters = { new Setter { Property = VisualElement.StyleProperty, Value = Resource("Body_Regular") } } });
            slDone.Children.Add(lblDataRow2);
            gridSubtileWithLabel.Children.Add(slDone);
            // The name scope and the gesture recognizer stay attached to the returned root, so
            // they go wherever the caller places it.
            return gridSubtileWithLabel;
        }
    }
}
