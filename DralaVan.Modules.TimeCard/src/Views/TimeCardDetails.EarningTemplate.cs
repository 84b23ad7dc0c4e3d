/*
 * Builds the row template for a list of earnings: each row is a two-column grid with the earning
 * code name on the left and the formatted amount on the right.
 */
using Microsoft.Maui.Controls;
using DralaVan.Modules.TimeCard.Models;

namespace DralaVan.Modules.TimeCard.Views;

public partial class TimeCardDetails : ContentPage {
	private static DataTemplate CreateEarningTemplate() {
		// The factory runs for each row, so every row gets its own labels, bound by property name
		// to that row's context.
		return new DataTemplate(() => {
			var earningCodeNameLabel = new Label();
			earningCodeNameLabel.SetBinding(Label.TextProperty, new Binding(nameof(Earning.EarningCodeName)));

			var amountFormattedLabel = new Label();
			amountFormattedLabel.SetBinding(Label.TextProperty, new Binding(nameof(Earning.AmountFormatted)));

			// The star column takes the leftover width, which pushes the auto-sized amount column
			// to the right edge.
			var earningGrid = new Grid {
				ColumnDefinitions = {
					new ColumnDefinition { Width = GridLength.Star },
					new ColumnDefinition { Width = GridLength.Auto }
				}
			};
			earningGrid.Add(earningCodeNameLabel, 0, 0);
			earningGrid.Add(amountFormattedLabel, 1, 0);

			return earningGrid;
		});
	}
}
