using DralaVan.Modules.Pay.ViewModels;

namespace DralaVan.Modules.Pay.Views;

public partial class MyPayrates : ContentPage
{
    private readonly MyPayratesViewModel _vm;

    public MyPayrates(MyPayratesViewModel vm)
    {
        InitializeComponent();
        BindingContext = _vm = vm;
    }

    protected override void OnNavigatedTo(NavigatedToEventArgs args)
    {
        base.OnNavigatedTo(args);
        _vm.Initialize();
    }
}
