using CommunityToolkit.Maui.Views;
using Microsoft.Maui.Controls;
using DralaVan.Modules.Expense.Models;

namespace DralaVan.Modules.Expense.Views;

public partial class ViewExpense : ContentPage
{
}
