/*
 * Code-behind for a Xamarin.Forms page whose XAML markup is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DralaVan.Modules.Schedule.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SelectEmployeeView : ContentPage
    {
        public SelectEmployeeView()
        {
            // Builds the page from its XAML; named elements exist only after this call.
            this.InitializeComponent();
        }
    }
}
