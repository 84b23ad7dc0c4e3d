/*
 * Creates the sent-request details page from its build-time compiled XAML, with no behavior of its
 * own.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DralaVan.Modules.Schedule.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class MyRequestsSentDetailsView : ContentPage
	{
		public MyRequestsSentDetailsView()
		{
			InitializeComponent();
		}
	}
}
