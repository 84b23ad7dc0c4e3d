using DralaVan.Modules.ManageEmployees.ViewModels;

namespace DralaVan.Modules.ManageEmployees.Views;

/// <summary>
/// Hosts one employee's summary, time card and time off views (route "ManageEmployee").
/// </summary>
public partial class ManageEmployee : ContentPage
{
    public ManageEmployee(ManageEmployeeViewModel vm)
    {
        InitializeComponent();
        BindingContext = vm;
    }
}
