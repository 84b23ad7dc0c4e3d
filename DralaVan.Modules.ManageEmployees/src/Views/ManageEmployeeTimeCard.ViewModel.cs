using Microsoft.Maui.Controls;
using DralaVan.Modules.ManageEmployees.ViewModels;

namespace DralaVan.Modules.ManageEmployees.Views;

public partial class ManageEmployeeTimeCard : ContentView
{
    ManageEmployeeTimeCardViewModel ViewModel => BindingContext as ManageEmployeeTimeCardViewModel;
}
