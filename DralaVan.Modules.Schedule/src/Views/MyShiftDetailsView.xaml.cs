/*
 * Creates the shift details page from its build-time compiled XAML, with no behavior of its own.
 */
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DralaVan.Modules.Schedule.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class MyShiftDetailsView : ContentPage
	{
		public MyShiftDetailsView()
		{
			InitializeComponent();
		}
	}
}
