using Microsoft.Maui.Controls;
using DralaVan.Modules.Pay.Models;

namespace DralaVan.Modules.Pay.Views;

public partial class ComparePayStubs : ContentPage
{
    /// <summary>
    /// Builds one comparison row per PaystubItemVariance: code, earlier value, change marker, later
    /// value. The factory lambda runs once per realized item, so each row gets its own controls.
    /// </summary>
    private static DataTemplate CreateVarianceItemTemplate()
    {
        return new DataTemplate(() =>
        {
            // Only the code column stretches; the other three size to content, keeping values and
            // marker flush right.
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
            // Binds visibility only, so the marker shows just for rows whose amount changed.
            varianceIcon.SetBinding(VisualElement.IsVisibleProperty, new Binding(nameof(PaystubItemVariance.ShowVarianceIcon)));

            var toValueLabel = new Label();
            toValueLabel.SetBinding(Label.TextProperty,
                new Binding($"{nameof(PaystubItemVariance.ToPaystub)}.{nameof(Paystub.ValueToDisplay)}"));

            grid.Add(codeLabel, 0, 0);
            grid.Add(fromValueLabel, 1, 0);
            grid.Add(varianceIcon, 2, 0);
            grid.Add(toValueLabel, 3, 0);

            return grid;
        });
    }
}
