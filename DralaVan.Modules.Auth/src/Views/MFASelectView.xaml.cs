using DralaVan.Modules.Auth.ViewModels;

namespace DralaVan.Modules.Auth.Views;

public partial class MFASelectView : ContentPage
{
    MFASelectViewModel _vm;

    public MFASelectView(MFASelectViewModel vm)
    {
        InitializeComponent();

        BindingContext = _vm = vm;
    }

    protected override void OnNavigatedTo(NavigatedToEventArgs args)
    {
        base.OnNavigatedTo(args);
        if (!_vm.DoNotRefreshOnBackNavigation)
        {
            _vm.OnNavigatedTo();
        }
    }

    protected override void OnNavigatedFrom(NavigatedFromEventArgs args)
    {
        base.OnNavigatedFrom(args);
        _vm.OnNavigatedFrom();
    }
}
