/*
 * Code-behind for a Xamarin.Forms content view whose layout comes from compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DralaVan.Modules.Pay.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class StateAndFederalTaxesView : ContentView
	{
		public StateAndFederalTaxesView ()
		{
			// Builds the XAML-declared children; without it the view shows nothing.
			InitializeComponent ();
		}
	}
}
