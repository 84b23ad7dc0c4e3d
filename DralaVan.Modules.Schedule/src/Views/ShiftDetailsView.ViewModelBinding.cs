using DralaVan.Modules.Schedule.ViewModels;

namespace DralaVan.Modules.Schedule.Views;

public partial class ShiftDetailsView : ContentPage
{
    private readonly ShiftDetailsViewModel _vm;

    public ShiftDetailsView(ShiftDetailsViewModel vm)
    {
        InitializeComponent();

        // Handed in by the service registry; bindings in the XAML read from this view model.
        BindingContext = _vm = vm;
    }

    protected override void OnNavigatedTo(NavigatedToEventArgs args)
    {
        base.OnNavigatedTo(args);
        _vm.OnNavigatedTo();
    }
}
