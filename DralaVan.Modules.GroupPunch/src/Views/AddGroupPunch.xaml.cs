using DralaVan.Modules.GroupPunch.ViewModels;

namespace DralaVan.Modules.GroupPunch.Views;

public partial class AddGroupPunch : ContentPage
{
    private readonly AddGroupPunchViewModel _vm;

    public AddGroupPunch(AddGroupPunchViewModel vm)
    {
        InitializeComponent();
        BindingContext = _vm = vm;
    }

    protected override async void OnNavigatedTo(NavigatedToEventArgs args)
    {
        base.OnNavigatedTo(args);
        if (_vm.DoNotRefreshOnBackNavigation)
            return;
        await _vm.LoadGroups();
    }
}
