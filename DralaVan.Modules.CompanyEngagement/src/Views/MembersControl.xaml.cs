using DralaVan.Modules.CompanyEngagement.ViewModels;

namespace DralaVan.Modules.CompanyEngagement.Views;

/// <summary>The group owner's members list, with the way to add and remove members.</summary>
public partial class MembersControl : ContentPage
{
    readonly ViewMembersViewModel _vm;

    public MembersControl(ViewMembersViewModel vm)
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
