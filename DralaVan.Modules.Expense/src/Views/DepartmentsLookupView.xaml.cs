/*
 * Page whose XAML bindings resolve against the view model passed into its constructor.
 */
using DralaVan.Modules.Expense.ViewModels;

namespace DralaVan.Modules.Expense.Views;

public partial class DepartmentsLookupView : ContentPage
{
    public DepartmentsLookupView(DepartmentsLookupViewModel vm)
    {
        InitializeComponent();
        BindingContext = vm;
    }
}
