/*
 * Code-behind for a Xamarin.Forms page whose layout comes entirely from compiled XAML.
 */
using DralaVan.Modules.Expense.ViewModels;
using FFImageLoading.Forms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DralaVan.Modules.Expense.ViewModels.ExpenseReportViewModels;
using System.Windows;

namespace DralaVan.Modules.Expense.Views
{
    [Xamarin.Forms.Xaml.XamlCompilation(Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class EditReport : Xamarin.Forms.ContentPage
	{
        public EditReport ()
		{
			// Builds the controls declared in XAML; code using named elements must run after this
			// call.
			InitializeComponent ();
		}
	}
}
