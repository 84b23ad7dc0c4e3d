using DralaVan.Modules.CompanyEngagement.ViewModels;

namespace DralaVan.Modules.CompanyEngagement.Views;

/// <summary>A group's description and rules, reached from the group feed's options.</summary>
public partial class AboutGroup : ContentPage
{
    readonly AboutGroupViewModel _vm;

    public AboutGroup(AboutGroupViewModel vm)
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
