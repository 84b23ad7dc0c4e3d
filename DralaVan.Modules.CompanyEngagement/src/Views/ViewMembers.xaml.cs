using DralaVan.Modules.CompanyEngagement.ViewModels;

namespace DralaVan.Modules.CompanyEngagement.Views;

/// <summary>A group's members.</summary>
public partial class ViewMembers : ContentPage
{
    readonly ViewMembersViewModel _vm;

    public ViewMembers(ViewMembersViewModel vm)
    {
        InitializeComponent();
        BindingContext = _vm = vm;
    }

    protected override async void OnAppearing()
    {
        base.OnAppearing();
        await _vm.Load();
    }
}
