/*
 * Builds a content page whose XAML layout is compiled at build time and loaded on construction.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DralaVan.Modules.Pay.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ComparePayStubsView : ContentPage
    {
        public ComparePayStubsView()
        {
            // Named XAML elements stay null until this runs.
            InitializeComponent();
        }
    }
}
