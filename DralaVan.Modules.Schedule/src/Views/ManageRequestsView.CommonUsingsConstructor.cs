/*
 * Constructs a content page whose XAML markup is compiled at build time.
 */
using DralaVan.Modules.Schedule.Common;
using DralaVan.Shared.Common.Extensions;
using Telerik.XamarinForms.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DralaVan.Modules.Schedule.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ManageRequestsView : ContentPage
    {
        public ManageRequestsView()
        {
            // Loads the compiled markup and creates the page's named elements.
            InitializeComponent();
        }
    }
}
