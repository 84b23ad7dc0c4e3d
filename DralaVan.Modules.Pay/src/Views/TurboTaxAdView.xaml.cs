/*
 * Reusable Xamarin.Forms view whose XAML is compiled at build time and loaded in the constructor.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DralaVan.Modules.Pay.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class TurboTaxAdView : ContentView
	{
		public TurboTaxAdView()
		{
			InitializeComponent();
		}
	}
}
