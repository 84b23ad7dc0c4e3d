/*
 * Sets up a MAUI content view whose view model wraps an immunizations service taken from a shared
 * dependency holder.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using DralaVan.Modules.ManageEmployees.Models;
using DralaVan.Modules.ManageEmployees.ViewModels;

namespace DralaVan.Modules.ManageEmployees.Views;

public partial class ManageEmployeeSummary : ContentView
{
    public ManageEmployeeSummary()
    {
        InitializeComponent();
        var prEmployeeImmunizationsService = ViewModelDependencies.Instance.GetPrEmployeeImmunizationsService();
        // Assigned after InitializeComponent, so bindings declared in the XAML resolve against
        // this view model.
        BindingContext = new ManageEmployeeSummaryViewModel(prEmployeeImmunizationsService);
    }
}
