/*
 * Code-behind for a Xamarin.Forms page whose layout comes entirely from compiled XAML, with no
 * added logic.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DralaVan.Modules.Pay.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PaperlessCutoffMissedPopupView : ContentPage
    {
        public PaperlessCutoffMissedPopupView()
        {
            // Builds the XAML-defined content; named elements are unset until this runs.
            InitializeComponent();
        }
    }
}
