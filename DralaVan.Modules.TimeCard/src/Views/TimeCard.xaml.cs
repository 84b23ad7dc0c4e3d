using DralaVan.Modules.TimeCard.ViewModels;

namespace DralaVan.Modules.TimeCard.Views;

/// <summary>
/// The time card (the dashboard's TimeCard tile, route "TimeCard"): the employee's pay periods;
/// a period opens its days (PayPeriodTimeCard).
/// </summary>
public partial class TimeCard : ContentPage
{
    private readonly TimeCardViewModel _vm;

    public TimeCard(TimeCardViewModel vm)
    {
        InitializeComponent();
        BindingContext = _vm = vm;
    }

    protected override async void OnNavigatedTo(NavigatedToEventArgs args)
    {
        base.OnNavigatedTo(args);
        if (!_vm.DoNotRefreshOnBackNavigation)
            await _vm.LoadPeriods();
    }
}
