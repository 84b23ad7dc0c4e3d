/*
 * Builds the page and a row template for variance items. Each row lays out the item's code, its
 * From and To values, and a variance arrow icon between them in a four-column grid.
 */
namespace DralaVan.Modules.Pay.Views;

public partial class ComparePayStubs : ContentPage
{
    public ComparePayStubs() => InitializeComponent();

    /// <summary>
    /// Each read returns a new DataTemplate, and each use of it builds a fresh grid. Bindings use
    /// string paths resolved against the row's bound item.
    /// </summary>
    public static DataTemplate VarianceItemTemplate => new(() =>
    {
        // The first column takes the remaining width, so the three value columns size to their
        // content.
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
        codeLabel.SetBinding(Label.TextProperty, "CodeToDisplay");
        grid.Add(codeLabel, 0);

        var fromValueLabel = new Label();
        fromValueLabel.SetBinding(Label.TextProperty, "FromPaystub.ValueToDisplay");
        grid.Add(fromValueLabel, 1);

        var varianceIcon = new Image();
        // The icon is shown only when the item's ShowVarianceIcon is true.
        varianceIcon.SetBinding(VisualElement.IsVisibleProperty, "ShowVarianceIcon");
        varianceIcon.Triggers.Add(CreateVarianceArrowTrigger(true, "arrow_up_right_regular.svg"));
        varianceIcon.Triggers.Add(CreateVarianceArrowTrigger(false, "arrow_down_right_regular.svg"));
        grid.Add(varianceIcon, 2);

        var toValueLabel = new Label();
        toValueLabel.SetBinding(Label.TextProperty, "ToPaystub.ValueToDisplay");
        grid.Add(toValueLabel, 3);

        return grid;
    });
}
