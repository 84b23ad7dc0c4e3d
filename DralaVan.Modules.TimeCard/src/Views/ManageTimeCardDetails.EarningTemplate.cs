/*
 * Builds a row template for earnings lists that shows each item's code name beside its formatted
 * amount, both bound to the row's item.
 */
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using DralaVan.Modules.TimeCard;
namespace DralaVan.Modules.TimeCard.Views;

public partial class ManageTimeCardDetails : ContentPage
{
    private static DataTemplate createEarningTemplate()
    {
        // The factory runs for each row created, so no row shares its grid or labels with another.
        return new DataTemplate(() =>
        {
            // The star column takes the leftover width for the name, and the auto column fits the
            // amount text.
            var grid = new Grid
            {
                ColumnDefinitions =
                {
                    new ColumnDefinition(GridLength.Star),
                    new ColumnDefinition(GridLength.Auto)
                }
            };

            var earningCodeNameLabel = new Label();
            earningCodeNameLabel.SetBinding(Label.TextProperty, nameof(Models.Earning.EarningCodeName));

            var amountFormattedLabel = new Label();
            amountFormattedLabel.SetBinding(Label.TextProperty, nameof(Models.Earning.AmountFormatted));

            grid.Add(earningCodeNameLabel, 0, 0);
            grid.Add(amountFormattedLabel, 1, 0);
            return grid;
        });
    }
}
