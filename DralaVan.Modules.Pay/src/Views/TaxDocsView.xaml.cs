/*
 * Code-behind for a content view whose whole layout comes from its compiled XAML markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace DralaVan.Modules.Pay.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TaxDocsView : ContentView
    {
        public TaxDocsView()
        {
            InitializeComponent();
        }
    }
}
