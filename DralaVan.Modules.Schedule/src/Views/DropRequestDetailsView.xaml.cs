/*
 * Code-behind for the drop request details page, whose constructor only loads the layout declared
 * in XAML.
 */
using DralaVan.Modules.Schedule.ViewModels;
using DralaVan.Modules.Schedule.ViewModels.DropRequestDetailsViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DralaVan.Modules.Schedule.Views
{
    public partial class DropRequestDetailsView : ContentPage
    {
        public DropRequestDetailsView()
        {
            InitializeComponent();
        }
    }
}
