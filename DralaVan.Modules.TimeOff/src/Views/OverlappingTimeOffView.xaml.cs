using DralaVan.Modules.TimeOff.ViewModels;

namespace DralaVan.Modules.TimeOff.Views;

public partial class OverlappingTimeOffView : ContentPage
{
    private readonly OverlappingTimeOffViewModel _viewModel;

    public OverlappingTimeOffView(OverlappingTimeOffViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = _viewModel = viewModel;
    }

    protected override void OnNavigatedTo(NavigatedToEventArgs args)
    {
        base.OnNavigatedTo(args);
        _viewModel.OnNavigatedTo();
    }
}
