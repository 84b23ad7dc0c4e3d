/*
 * Xamarin.Forms page whose constructor loads the layout defined in its XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DralaVan.Modules.Pay.Views
{
	public partial class TaxDocumentsSummaryView : ContentPage
	{
		public TaxDocumentsSummaryView ()
		{
			InitializeComponent ();
		}
	}
}
