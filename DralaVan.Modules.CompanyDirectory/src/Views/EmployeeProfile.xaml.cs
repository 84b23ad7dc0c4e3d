/*
 * A MAUI page that shows whatever view model its constructor receives as its binding context.
 */
using Microsoft.Maui.Controls;
using DralaVan.Modules.CompanyDirectory.ViewModels;

namespace DralaVan.Modules.CompanyDirectory.Views;

public partial class EmployeeProfile : ContentPage
{
    public EmployeeProfile(EmployeeProfileViewModel viewModel)
    {
        // Set before InitializeComponent, so XAML bindings resolve against the view model as they
        // are created.
        BindingContext = viewModel;
        InitializeComponent();
    }
}
