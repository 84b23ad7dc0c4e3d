using DralaVan.Modules.CompanyEngagement.ViewModels;

namespace DralaVan.Modules.CompanyEngagement.Views;

// The Engage tab's constructor and load, which the fragments (.xaml.cs, EmptyTemplateClass, CyclicBirthdayMapper) lack.
public partial class CompanyEngagement
{
    readonly CompanyEngagementViewModel _vm;

    public CompanyEngagement(CompanyEngagementViewModel vm)
    {
        InitializeComponent();
        BindingContext = _vm = vm;
    }

    protected override async void OnAppearing()
    {
        base.OnAppearing();
        await _vm.LoadFeed();
    }
}
