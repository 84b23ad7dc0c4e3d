using DralaVan.Modules.Schedule.ViewModels;

namespace DralaVan.Modules.Schedule.Views;

public partial class ScheduleFiltersView : ContentPage
{
    private readonly ScheduleFiltersViewModel _vm;

    public ScheduleFiltersView(ScheduleFiltersViewModel vm)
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
