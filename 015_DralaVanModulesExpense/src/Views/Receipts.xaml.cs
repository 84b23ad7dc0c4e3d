using Xamarin.Forms;
using Prism.Mvvm;
using DralaVan.Shared.Controls;
using Xamarin.Forms.Xaml;

namespace DralaVan.Modules.Expense.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Receipts : ContentPage
    {
        public Receipts()

        {

            // Builds the XAML layout; Prism's AutowireViewModel sets the binding context.
            InitializeComponent();
        }
    }
}
