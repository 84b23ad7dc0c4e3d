using DralaVan.Services.Companies;
using DralaVan.Modules.Expense.ViewModels;
using System.Net.NetworkInformation;
using DralaVan.Modules.Self_Service.Views;
using DralaVan.Modules.Self_Service.ViewModels;
using Microsoft.Maui.Controls.Shapes;
using Telerik.Maui.Controls.Compatibility.Chat;
using DralaVan.Shared.Popups;

namespace DralaVan.Modules.Expense.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class ExpenseReports : ContentPage
{
}
