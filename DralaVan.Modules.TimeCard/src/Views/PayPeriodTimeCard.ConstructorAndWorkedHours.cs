/*
 * Sets up the pay-period time card page. The constructor binds the page to a TimeCardViewModel
 * from the service helper and gives the slDays layout its per-day item template. A shared template
 * draws each WorkedHour as a two-column row, and tapping the current period runs the view model's
 * pay-period selection command.
 */
using DralaVan.Modules.TimeCard.ViewModels;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Models.TimeCard;

namespace DralaVan.Modules.TimeCard.Views;

public partial class PayPeriodTimeCard : ContentPage
{
    public PayPeriodTimeCard()
    {
        InitializeComponent();
        BindingContext = ResolveServiceHelper.GetService<TimeCardViewModel>();
        // slDays exists only after InitializeComponent runs, so the template is attached here.
        BindableLayout.SetItemTemplate(slDays, new DataTemplate(CreatePayPeriodDayView));
    }

    /// <summary>
    /// Static, so one template is shared by every page instance, yet each use builds a fresh grid.
    /// </summary>
    public static DataTemplate WorkedHourTemplate { get; } = new DataTemplate(() =>
    {
        var descriptionLabel = new Label();
        descriptionLabel.SetBinding(Label.TextProperty, new Binding(nameof(WorkedHour.EarningDescription)));
        descriptionLabel.SetBinding(SemanticProperties.DescriptionProperty, new Binding(nameof(WorkedHour.EarningDescription)));

        var amountLabel = new Label { HorizontalTextAlignment = TextAlignment.End };
        amountLabel.SetBinding(Label.TextProperty, new Binding(nameof(WorkedHour.AmountFormatted)));

        // The Star column gives the description all leftover width, and the Auto column fits the
        // right-aligned amount.
        var grid = new Grid
        {
            ColumnDefinitions =
            {
                new ColumnDefinition(GridLength.Star),
                new ColumnDefinition(GridLength.Auto)
            }
        };
        grid.SetBinding(SemanticProperties.HintProperty, new Binding(nameof(WorkedHour.EarningDescription)));
        grid.Add(descriptionLabel, 0, 0);
        grid.Add(amountLabel, 1, 0);
        return grid;
    });

    private void OnCurrentPeriodTapped(object sender, TappedEventArgs e)
    {
        // The type check makes the tap do nothing if the binding context is not a
        // TimeCardViewModel.
        if (BindingContext is TimeCardViewModel vm)
        {
            vm.PayPeriodSearch.SelectPayPeriodCommand.Execute(null);
        }
    }
}
