/*
 * Code-behind for a Xamarin.Forms page whose XAML layout is compiled at build time and loaded on
 * construction.
 */
namespace DralaVan.Modules.Schedule.Views
{
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;
    using DralaVan.Shared.Helpers;
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PickUpCoverRequestDetailsView : ContentPage
    {
        public PickUpCoverRequestDetailsView()
        {
            // Builds the controls declared in the paired XAML, so named elements exist only after
            // this call.
            InitializeComponent();
        }
    }
}
