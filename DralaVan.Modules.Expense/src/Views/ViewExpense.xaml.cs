/*
 * Page code-behind that loads its XAML layout, then binds it to a ViewExpenseViewModel resolved
 * through ViewModelLocator.
 */
using DralaVan.Modules.Expense.ViewModels;

namespace DralaVan.Modules.Expense.Views
{
    public partial class ViewExpense : ContentPage
    {
        public ViewExpense()
        {
            InitializeComponent();
            BindingContext = ViewModelLocator.Resolve<ViewExpenseViewModel>();
        }
    }
}
