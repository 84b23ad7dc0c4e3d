using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace DralaVan.Modules.Expense.Views;

[XamlFilePath("Views/ExpenseReports.xaml")]
[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class ExpenseReports : ContentPage
{
}
