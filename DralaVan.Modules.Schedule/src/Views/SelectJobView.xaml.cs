/*
 * Xamarin.Forms page whose layout comes from its XAML, compiled at build time, with no logic of
 * its own.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DralaVan.Modules.Schedule.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SelectJobView : ContentPage
    {
        public SelectJobView()
        {
            // Creates the XAML-defined controls, so it must run before any are accessed.
            InitializeComponent();
        }
    }
}
