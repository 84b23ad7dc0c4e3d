/*
 * Creates the trade request details page from its XAML, with no behavior of its own.
 */
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DralaVan.Modules.Schedule.Views
{
	public partial class TradeRequestDetailsView : ContentPage
	{
		public TradeRequestDetailsView()
		{
			InitializeComponent();
		}
	}
}
