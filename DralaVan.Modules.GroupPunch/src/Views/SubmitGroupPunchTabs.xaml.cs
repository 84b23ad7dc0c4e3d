using DralaVan.Modules.GroupPunch.ViewModels;

namespace DralaVan.Modules.GroupPunch.Views;

public partial class SubmitGroupPunchTabs : ContentPage
{
    private readonly SubmitGroupPunchTabsViewModel _vm;

    public SubmitGroupPunchTabs(SubmitGroupPunchTabsViewModel vm)
    {
        InitializeComponent();
        BindingContext = _vm = vm;
        // AddEmployeeTab resolves a view model of its own; the tab shows this page's employees.
        EmployeeTab.BindingContext = vm;
    }

    protected override async void OnAppearing()
    {
        base.OnAppearing();
        if (!_vm.Departments.Any())
            await _vm.LoadDepartments();
        if (!_vm.LaborCodes.Any())
            await _vm.LoadLaborCategories();
    }
}
