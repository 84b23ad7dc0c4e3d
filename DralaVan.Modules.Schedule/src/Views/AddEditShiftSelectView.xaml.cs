/*
 * Xamarin.Forms page whose constructor only loads its XAML-defined content.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DralaVan.Modules.Schedule.Views {
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class AddEditShiftSelectView : ContentPage {
		
		public AddEditShiftSelectView() {
			// Without this call, the page's XAML content is never created.
			this.InitializeComponent();
		}
	}
}
