/*
 * Code-behind for a Xamarin.Forms page whose XAML layout is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DralaVan.Modules.Schedule.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CoverRequestDetailsView : ContentPage
    {
        public CoverRequestDetailsView()
        {
            // Creates the XAML-declared controls, so it must run before any of them are used.
            InitializeComponent();
        }
    }
}
