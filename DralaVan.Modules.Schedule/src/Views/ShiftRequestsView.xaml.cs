using DralaVan.Modules.Schedule.ViewModels;

namespace DralaVan.Modules.Schedule.Views;

public partial class ShiftRequestsView : ContentPage
{
    private readonly ShiftRequestsViewModel _vm;

    public ShiftRequestsView(ShiftRequestsViewModel vm)
    {
        InitializeComponent();
        BindingContext = _vm = vm;
    }

    protected override void OnNavigatedTo(NavigatedToEventArgs args)
    {
        base.OnNavigatedTo(args);
        _vm.OnNavigatedTo();
    }
}
