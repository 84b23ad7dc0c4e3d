using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DralaVan.Modules.Pay.Views
{
   [XamlCompilation(XamlCompilationOptions.Compile)]
   public partial class UpdateTaxformPopupView : Xamarin.Forms.ContentPage
    {
        /// <summary>
        /// Plain ContentPage; the dimmed backdrop comes from the XAML page background color.
        /// </summary>
        public UpdateTaxformPopupView()
        {
            // Must run first so the XAML-defined card and bindings exist.
            InitializeComponent();
        }
    }
}
