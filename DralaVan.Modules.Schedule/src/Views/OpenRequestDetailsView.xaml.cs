/*
 * Xamarin.Forms page defined entirely by its build-time compiled XAML; the code-behind only loads
 * it.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DralaVan.Modules.Schedule.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OpenRequestDetailsView : ContentPage
    {
        public OpenRequestDetailsView()
        {
            // Named XAML elements stay null until this call creates them.
            InitializeComponent();
        }
    }
}
