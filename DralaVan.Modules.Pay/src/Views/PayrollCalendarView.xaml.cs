/*
 * Code-behind for a compiled XAML page whose constructor only loads its markup.
 */
using System.Runtime.CompilerServices;

namespace DralaVan.Modules.Pay.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class PayrollCalendarView : ContentPage
{
	public PayrollCalendarView()
	{
		InitializeComponent();
	}
}
