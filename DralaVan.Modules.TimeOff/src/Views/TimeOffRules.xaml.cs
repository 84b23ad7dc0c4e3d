using DralaVan.Modules.TimeOff.ViewModels;

namespace DralaVan.Modules.TimeOff.Views;

public partial class TimeOffRules : ContentPage
{
    private readonly TimeOffRulesViewModel _viewModel;

    public TimeOffRules(TimeOffRulesViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = _viewModel = viewModel;
    }

    protected override async void OnNavigatedTo(NavigatedToEventArgs args)
    {
        base.OnNavigatedTo(args);
        await _viewModel.LoadRulesAsync();
    }
}
