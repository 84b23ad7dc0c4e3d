using DralaVan.Modules.OneOnOnes.ViewModels;

namespace DralaVan.Modules.OneOnOnes.Views;

public partial class RescheduleView : ContentPage
{
    private readonly RescheduleViewModel _vm;

    public RescheduleView(RescheduleViewModel vm)
    {
        InitializeComponent();
        BindingContext = _vm = vm;
    }

    protected override async void OnNavigatedTo(NavigatedToEventArgs args)
    {
        base.OnNavigatedTo(args);
        if (!_vm.DoNotRefreshOnBackNavigation)
        {
            await _vm.OnNavigatedTo();
        }
    }
}
