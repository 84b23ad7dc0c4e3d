using CommunityToolkit.Maui.Views;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using DralaVan.Modules.Expense.ViewModels;
using DralaVan.Shared.Requests;

namespace DralaVan.Modules.Expense.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class ExpenseDetailReport : ContentPage
{

}
