/*
 * Code-behind for a XAML view whose markup is compiled at build time.
 */
using Xamarin.Forms.Xaml;

namespace DralaVan.Modules.Pay.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ComparePayStubsView
    {
        public ComparePayStubsView()
        {
            // Builds the controls declared in the XAML; run before using named elements.
            InitializeComponent();
        }
    }
}
