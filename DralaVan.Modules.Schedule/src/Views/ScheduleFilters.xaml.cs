/*
 * Xamarin.Forms page code-behind; its XAML is compiled at build time and loaded in the
 * constructor.
 */
using DralaVan.Modules.Schedule.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DralaVan.Modules.Schedule.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ScheduleFilters : ContentPage
    {
        public ScheduleFilters()
        {
            // Named XAML elements stay null until this runs.
            InitializeComponent();
        }
    }
}
