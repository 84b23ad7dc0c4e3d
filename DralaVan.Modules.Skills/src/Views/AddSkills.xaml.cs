using DralaVan.Modules.Skills.ViewModels;

namespace DralaVan.Modules.Skills.Views;

public partial class AddSkills : ContentPage
{
    private readonly AddSkillsViewModel _viewModel;

    public AddSkills(AddSkillsViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = _viewModel = viewModel;
    }

    protected override async void OnAppearing()
    {
        base.OnAppearing();
        await _viewModel.LoadRelatedSkills();
    }
}
