/*
 * Code-behind for an employee tab that binds to a SubmitGroupPunchTabsViewModel from the service
 * container and keeps it in _vm.
 */
namespace DralaVan.Modules.GroupPunch.Views;

using DralaVan.Modules.GroupPunch.ViewModels;
using DralaVan.Shared.Helpers;

public partial class AddEmployeeTab : ContentView
{
    SubmitGroupPunchTabsViewModel _vm;
    public AddEmployeeTab()
    {
        InitializeComponent();
        BindingContext = _vm = ResolveServiceHelper.GetService<SubmitGroupPunchTabsViewModel>();
    }
}
