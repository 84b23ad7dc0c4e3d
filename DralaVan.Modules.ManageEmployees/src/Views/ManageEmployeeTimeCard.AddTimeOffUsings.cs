using DralaVan.Modules.TimeOff.Views;
using DralaVan.Modules.TimeOff.Views.AddTimeOff;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using DralaVan.Modules.ManageEmployees.Interfaces;
using DralaVan.Modules.ManageEmployees.ViewModels;
using DralaVan.Shared;
using DralaVan.Shared.Interfaces;
using DralaVan.Shared.Utilities;
using DralaVan.Modules.ManageEmployees;

namespace DralaVan.Modules.ManageEmployees.Views;

public partial class ManageEmployeeTimeCard : ContentView
{
}
