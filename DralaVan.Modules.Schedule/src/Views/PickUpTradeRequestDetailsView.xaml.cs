/*
 * Code-behind for a Xamarin.Forms page whose XAML layout is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DralaVan.Modules.Schedule.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PickUpTradeRequestDetailsView : ContentPage
    {
        public PickUpTradeRequestDetailsView()
        {
            // Builds the controls from the XAML; named elements stay null before this call.
            InitializeComponent();
        }
    }
}
