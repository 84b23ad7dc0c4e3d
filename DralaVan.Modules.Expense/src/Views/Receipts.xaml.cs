/*
 * Code-behind for a compiled-XAML content page whose constructor only loads the page's markup.
 */
using Xamarin.Forms;
using Prism.Mvvm;
using DralaVan.Shared.Controls;
using Xamarin.Forms.Xaml;

namespace DralaVan.Modules.Expense.Views
{
    [Xamarin.Forms.Xaml.XamlCompilation(Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class Receipts : Xamarin.Forms.ContentPage
    {
        public Receipts()

        {

            // Without this call the controls declared in XAML are never created.
            InitializeComponent();
        }
    }
}
