using DralaVan.Modules.TimeCard.ViewModels;

namespace DralaVan.Modules.TimeCard.Views;

public partial class PayPeriodTimeCard
{
    /// <summary>Opened without a chosen period, the page shows the time card summary's first period.</summary>
    protected override void OnNavigatedTo(NavigatedToEventArgs args)
    {
        base.OnNavigatedTo(args);
        if (BindingContext is TimeCardViewModel { SelectedPeriod: null } vm)
            vm.PayPeriodSearch.SelectPayPeriodCommand.Execute(null);
    }
}
