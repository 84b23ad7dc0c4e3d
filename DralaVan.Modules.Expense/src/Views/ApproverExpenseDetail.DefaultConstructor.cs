/*
 * Creates the expense detail page without arguments, loading its layout from XAML compiled at
 * build time.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace DralaVan.Modules.Expense.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ApproverExpenseDetail : ContentPage
    {
        public ApproverExpenseDetail()
        {
            // Named XAML elements stay null until this call builds them.
            InitializeComponent();
        }
    }
}
