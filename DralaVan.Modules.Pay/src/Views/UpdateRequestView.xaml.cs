/*
 * A Xamarin.Forms page whose layout comes from XAML compiled at build time.
 */
using DralaVan.Shared.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DralaVan.Modules.Pay.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class UpdateRequestView : ContentPage
    {
        public UpdateRequestView()
        {
            // Builds the controls declared in the XAML, so named elements are usable only after
            // this call.
            InitializeComponent();
        }
    }
}
