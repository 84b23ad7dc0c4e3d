using DralaVan.Modules.Skills.ViewModels;

namespace DralaVan.Modules.Skills.Views;

public partial class Skills : ContentPage
{
    private readonly SkillsViewModel _viewModel;

    public Skills(SkillsViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = _viewModel = viewModel;
    }

    protected override async void OnAppearing()
    {
        base.OnAppearing();
        await _viewModel.OnNavigatedTo();
    }
}
