using DralaVan.Modules.Schedule.ViewModels;

namespace DralaVan.Modules.Schedule.Views;

public partial class ManageScheduleFiltersView : ContentPage
{
    private readonly ManageScheduleFiltersViewModel _vm;

    public ManageScheduleFiltersView(ManageScheduleFiltersViewModel vm)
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
