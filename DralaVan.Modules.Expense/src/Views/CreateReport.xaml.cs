/*
 * Page built around its view model, which it binds and then asks to load company settings.
 */
using DralaVan.Modules.Expense.Extensions;
using DralaVan.Modules.Expense.ViewModels;

namespace DralaVan.Modules.Expense.Views
{
    public partial class CreateReport : ContentPage
    {
        public CreateReport(CreateReportViewModel vm)
        {
            InitializeComponent();
            BindingContext = vm;
            vm.LoadCompanySettings();
        }
    }
}
