using DralaVan.Modules.CompanyEngagement.ViewModels;

namespace DralaVan.Modules.CompanyEngagement.Views;

// The view model and its load, which Filters() (.xaml.cs) leaves out.
public partial class Filters
{
    readonly FiltersViewModel _vm;

    public Filters(FiltersViewModel vm) : this()
    {
        BindingContext = _vm = vm;
    }

    protected override async void OnAppearing()
    {
        base.OnAppearing();
        await _vm.Load();
    }
}
