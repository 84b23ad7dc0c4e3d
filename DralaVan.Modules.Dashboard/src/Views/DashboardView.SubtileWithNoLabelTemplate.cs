/*
 * Builds, in code, the visual tree for one dashboard tile. The tree is a six-column Grid with a
 * thin divider row above a title row. Bindings without an explicit source resolve against the tile
 * item set as the grid's BindingContext. A tap is sent to a command found on vwHome's
 * BindingContext. Colours, style and converter come from FindStaticResource, which checks page
 * resources before application resources.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using DralaVan.Modules.Dashboard.Controls;

namespace DralaVan.Modules.Dashboard.Views;
public partial class DashboardView : ContentPage
{
	private object LoadDataTemplate()
	{
		var subtilePartitionRow = new RowDefinition();
		// Row heights come from the item, so each tile can size or collapse its divider and title
		// rows on its own.
		subtilePartitionRow.SetBinding(RowDefinition.HeightProperty, "SubtilePartitionHeight");
		var titleRow = new RowDefinition();
		titleRow.SetBinding(RowDefinition.HeightProperty, "TitleHeight");

		var tapGestureRecognizer = new TapGestureRecognizer();
		// The command is read from vwHome's BindingContext rather than the item, so every tile
		// shares one page-level handler.
		tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.TappedOnTileCommand", source: vwHome));
		// The path "." passes the whole bound item as the parameter, which tells the handler which
		// tile was tapped.
		tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
		tapGestureRecognizer.NumberOfTapsRequired = 1;

		// The column widths are 16, 24, 10, star, 24 and 10, so only column 3 stretches with the
		// tile width.
		var gridSubtileWithNoLabel = new Grid
		{
			Margin = new Thickness(16, 0),
			ColumnSpacing = 0,
			HorizontalOptions = LayoutOptions.FillAndExpand,
			Padding = new Thickness(0),
			RowSpacing = 0,
			VerticalOptions = LayoutOptions.FillAndExpand,
			RowDefinitions =
			{
				subtilePartitionRow,
				titleRow
			},
			ColumnDefinitions =
			{
				new ColumnDefinition(){Width = 16},
				new ColumnDefinition(){Width = 24},
				new ColumnDefinition(){Width = 10},
				new ColumnDefinition(){Width = GridLength.Star},
				new ColumnDefinition(){Width = 24},
				new ColumnDefinition(){Width = 10}
			},
			GestureRecognizers =
			{
				tapGestureRecognizer
			}
		};
		gridSubtileWithNoLabel.SetValue(VisualElement.BackgroundColorProperty, FindStaticResource("White"));

		var subtilePartition = new BoxView()
		{
			HeightRequest = 1
		};
		subtilePartition.SetValue(VisualElement.BackgroundColorProperty, FindStaticResource("Gray100"));
		subtilePartition.SetBinding(VisualElement.IsVisibleProperty, "IsSubTile");
		Grid.SetRow(subtilePartition, 0);
		// Spanning all six columns lets the divider cross the full tile width.
		Grid.SetColumnSpan(subtilePartition, 6);
		gridSubtileWithNoLabel.Children.Add(subtilePartition);

		var loadingTile = new DashboardLoadingTile();
		Grid.SetRow(loadingTile, 1);
		Grid.SetColumn(loadingTile, 0);
		gridSubtileWithNoLabel.Children.Add(loadingTile);

		var subTitleLayout = new StackLayout()
		{
			Margin = new Thickness(0, 5),
			Padding = new Thickness(0, 5)
		};
		Grid.SetRow(subTitleLayout, 1);
		Grid.SetColumn(subTitleLayout, 3);
		subTitleLayout.SetValue(VisualElement.BackgroundColorProperty, FindStaticResource("White"));
		subTitleLayout.SetBinding(VisualElement.IsVisibleProperty, "ShowSubTile");

		var subTitle = new Label()
		{
			HorizontalTextAlignment = TextAlignment.Start,
			VerticalTextAlignment = TextAlignment.Center
		};
		// For a Title of "Fuel", the AutomationId becomes "Tile_subTitle_Fuel".
		subTitle.SetBinding(Element.AutomationIdProperty, new Binding("Title", stringFormat: "Tile_subTitle_{0}"));
		subTitle.SetBinding(VisualElement.IsVisibleProperty, new Binding("Title",
			converter: (IValueConverter)FindStaticResource("InverseIsNullOrEmptyToBoolConverter")));
		subTitle.SetValue(VisualElement.StyleProperty, FindStaticResource("Body_Medium_Blue400"));
		subTitle.SetBinding(Label.TextProperty, "Title");

		subTitleLayout.Children.Add(subTitle);
		gridSubtileWithNoLabel.Children.Add(subTitleLayout);
		return gridSubtileWithNoLabel;
	}

	private object FindStaticResource(string key)
	{
		if (Resources.TryGetValue(key, out var value))
			return value;
		// When Application.Current is null, the expression yields a null bool, the "== true" test
		// fails and null is returned.
		return Application.Current?.Resources.TryGetValue(key, out value) == true ? value : null;
	}
}
