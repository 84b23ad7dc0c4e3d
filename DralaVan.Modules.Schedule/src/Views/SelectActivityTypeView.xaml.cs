/*
 * Code-behind for a XAML-defined page whose constructor only builds the markup's UI, compiled at
 * build time.
 */
using DralaVan.Modules.Schedule.ViewModels;
using DralaVan.Shared.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DralaVan.Modules.Schedule.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SelectActivityTypeView : ContentPage
    {
        public SelectActivityTypeView()
        {
            // Builds the elements declared in XAML, so named controls exist only after this call.
            InitializeComponent();
        }
    }
}
