using DralaVan.Modules.Schedule.ViewModels;

namespace DralaVan.Modules.Schedule.Views;

public partial class PublishScheduleView : ContentPage
{
    private readonly PublishScheduleViewModel _vm;

    public PublishScheduleView(PublishScheduleViewModel vm)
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
