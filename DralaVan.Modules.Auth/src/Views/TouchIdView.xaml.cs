using DralaVan.Modules.Auth.ViewModels;

namespace DralaVan.Modules.Auth.Views;

public partial class TouchIdView : ContentPage
{
    TouchIdViewModel _vm;

    public TouchIdView(TouchIdViewModel vm)
    {
        InitializeComponent();

        BindingContext = _vm = vm;
    }

    protected override async void OnNavigatedTo(NavigatedToEventArgs args)
    {
        base.OnNavigatedTo(args);
        await _vm.OnNavigatedTo();
    }
}
