/*
 * Builds the row template for a list that compares two pay stubs. Each row is a one-row,
 * four-column grid: the item code, the item's value on the "from" stub, a direction marker, and
 * its value on the "to" stub. All content comes from bindings to the row's item, and the marker's
 * image is chosen by two data triggers keyed on IsPositiveVariance.
 */
using Microsoft.Maui.Controls;
using DralaVan.Modules.Pay.Models;
using DralaVan.Shared.Extensions;

namespace DralaVan.Modules.Pay.Views;

public partial class ComparePayStubs : ContentPage
{
    private static DataTemplate CreateVarianceItemTemplate()
    {
        // The factory runs once per realized row, so each row gets its own grid and controls.
        return new DataTemplate(() =>
        {
            // The star column takes the leftover width for the code, and the three auto columns
            // size to their content.
            var grid = new Grid
            {
                ColumnDefinitions =
                {
                    new ColumnDefinition(GridLength.Star),
                    new ColumnDefinition(GridLength.Auto),
                    new ColumnDefinition(GridLength.Auto),
                    new ColumnDefinition(GridLength.Auto)
                }
            };

            var codeLabel = new Label();
            codeLabel.SetBinding(Label.TextProperty, new Binding(nameof(PaystubItemVariance.CodeToDisplay)));

            var fromValueLabel = new Label();
            fromValueLabel.SetBinding(Label.TextProperty,
                new Binding($"{nameof(PaystubItemVariance.FromPaystub)}.{nameof(Paystub.ValueToDisplay)}"));

            var varianceIcon = new Image();
            // The marker shows just for rows whose amount changed: an up arrow for a rise, a down
            // arrow for a fall.
            varianceIcon.SetBinding(VisualElement.IsVisibleProperty, new Binding(nameof(PaystubItemVariance.ShowVarianceIcon)));
            varianceIcon.Triggers.Add(CreateVarianceArrowTrigger(true, "arrow_up_right_regular.svg"));
            varianceIcon.Triggers.Add(CreateVarianceArrowTrigger(false, "arrow_down_right_regular.svg"));

            var toValueLabel = new Label();
            toValueLabel.SetBinding(Label.TextProperty,
                new Binding($"{nameof(PaystubItemVariance.ToPaystub)}.{nameof(Paystub.ValueToDisplay)}"));

            // Arguments are view, column, row, so the column indexes follow the ColumnDefinitions
            // order.
            grid.Add(codeLabel, 0, 0);
            grid.Add(fromValueLabel, 1, 0);
            grid.Add(varianceIcon, 2, 0);
            grid.Add(toValueLabel, 3, 0);

            return grid;
        });
    }

    /// <summary>
    /// Sets the marker to the given arrow while the row's IsPositiveVariance equals isPositive.
    /// </summary>
    private static DataTrigger CreateVarianceArrowTrigger(bool isPositive, string arrow)
    {
        var trigger = new DataTrigger(typeof(Image)) { Binding = new Binding(nameof(PaystubItemVariance.IsPositiveVariance)), Value = isPositive };
        // The arrow source is resolved once, when the trigger is built, with no service provider.
        trigger.Setters.Add(new Setter { Property = Image.SourceProperty, Value = new ImageResourceExtension { Source = arrow }.ProvideValue(null) });
        return trigger;
    }
}
