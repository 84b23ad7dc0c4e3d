/*
 * Creates the expense detail report page and binds it to the view model passed in.
 */
using CommunityToolkit.Maui.Views;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using DralaVan.Modules.Expense.ViewModels;

namespace DralaVan.Modules.Expense.Views;

public partial class ExpenseDetailReport : ContentPage
{
    public ExpenseDetailReport(ExpenseDetailReportViewModel vm)
    {
        InitializeComponent();
        // Assigned after InitializeComponent, so the elements built from the XAML inherit this
        // view model.
        BindingContext = vm;
    }
}
