/*
 * Xamarin.Forms page whose XAML layout is compiled at build time; it adds no behavior of its own.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DralaVan.Modules.Schedule.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SelectWorkSiteView : ContentPage
    {
        public SelectWorkSiteView()
        {
            // Builds the controls declared in the XAML, so they exist only after this call.
            InitializeComponent();
        }
    }
}
