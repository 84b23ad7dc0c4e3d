using DralaVan.Modules.Expense.ViewModels;
using DralaVan.Modules.Expense.Views.Widgets.Bottomsheets;
using DralaVan.Modules.Expense.Views.Widgets.Cells;
using DralaVan.Shared.Common.Widgets.Controls;
using DralaVan.Shared.Common.Widgets.Layouts;

namespace DralaVan.Modules.Expense.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class ViewExpense : ContentPage
{
}
