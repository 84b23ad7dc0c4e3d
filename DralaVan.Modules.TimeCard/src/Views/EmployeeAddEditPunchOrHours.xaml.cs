/*
 * Code-behind for a MAUI page that loads its compiled XAML layout and binds it to a newly created
 * view model.
 */
using DralaVan.Modules.TimeCard.ViewModels;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace DralaVan.Modules.TimeCard.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class EmployeeAddEditPunchOrHours : ContentPage
{
    public EmployeeAddEditPunchOrHours()
    {
        InitializeComponent();
        // Each page instance creates its own view model, which the XAML bindings resolve against.
        BindingContext = new EmployeeAddEditPunchOrHoursViewModel();
    }
}
