using DralaVan.Modules.Schedule.ViewModels;

namespace DralaVan.Modules.Schedule.Views;

public partial class ManageRequestDetailsView : ContentPage
{
    private readonly ManageRequestDetailsViewModel _vm;

    public ManageRequestDetailsView(ManageRequestDetailsViewModel vm)
    {
        _vm = vm;
        InitializeComponent();
        BindingContext = _vm;
    }

    protected override void OnNavigatedTo(NavigatedToEventArgs args)
    {
        base.OnNavigatedTo(args);
        _vm.OnNavigatedTo();
    }
}
