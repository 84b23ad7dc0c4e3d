/*
 * Xamarin.Forms page whose layout is defined in XAML compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DralaVan.Modules.Pay.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class StepupCodeView : ContentPage
    {
        public StepupCodeView()
        {
            // Builds the controls declared in XAML; they don't exist before this call.
            InitializeComponent();
        }
    }
}
