/*
 * Builds the row template for worked-hour items: the earning description on the left and the
 * formatted amount right-aligned beside it, each bound by property name.
 */
using DralaVan.Shared.Models.TimeCard;
using DralaVan.Shared.Utilities;

namespace DralaVan.Modules.TimeCard.Views;

public partial class ManageEmployeePayPeriod : ContentPage
{
    /// <summary>
    /// The factory runs once for each displayed item, so each row gets its own labels and grid.
    /// </summary>
    private static DataTemplate CreateWorkedHourTemplate() => new DataTemplate(() =>
    {
        var description = new Label();
        description.SetBinding(Label.TextProperty, nameof(WorkedHour.EarningDescription));

        var amount = new Label { HorizontalTextAlignment = TextAlignment.End };
        amount.SetBinding(Label.TextProperty, nameof(WorkedHour.AmountFormatted));

        // The star column takes the leftover width for the description, and the auto column sizes
        // to the amount text.
        var row = new Grid
        {
            ColumnDefinitions =
            {
                new ColumnDefinition(GridLength.Star),
                new ColumnDefinition(GridLength.Auto)
            }
        };
        row.Add(description, 0);
        row.Add(amount, 1);
        return row;
    });
}
