/*
 * Defines a Xamarin.Forms page whose constructor builds its layout from compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DralaVan.Modules.Schedule.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ManageRequestsView : ContentPage
    {
        public ManageRequestsView()
        {
            // Creates the controls declared in XAML, so any named elements stay null until this
            // runs.
            InitializeComponent();
        }
    }
}
