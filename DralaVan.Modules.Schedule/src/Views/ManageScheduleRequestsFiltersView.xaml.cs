/*
 * Xamarin.Forms page whose content comes entirely from its XAML, compiled at build time.
 */
using DralaVan.Shared.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DralaVan.Modules.Schedule.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ManageScheduleRequestsFiltersView : ContentPage
    {
        public ManageScheduleRequestsFiltersView()
        {
            // Builds the controls declared in the paired XAML; without this call the page shows
            // nothing.
            InitializeComponent();
        }
    }
}
