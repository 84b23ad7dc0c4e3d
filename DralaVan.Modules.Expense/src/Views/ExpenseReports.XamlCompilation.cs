using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Interfaces;

namespace DralaVan.Modules.Expense.Views
{
    /// <summary>
    ///     List and Details View for the Expense Reports
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ExpenseReports : ContentPage
    {

    }
}
