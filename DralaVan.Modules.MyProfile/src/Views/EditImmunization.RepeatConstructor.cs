/*
 * Builds the immunization edit page from its markup layout and binds it to a new view model.
 */
using DralaVan.Modules.MyProfile.Models.Immunization;
using DralaVan.Modules.MyProfile.ViewModels;

namespace DralaVan.Modules.MyProfile.Views
{
    public partial class EditImmunization : ContentPage
    {
        public EditImmunization()
        {
            InitializeComponent();
            // Each page instance gets its own view model, so edit state is not shared between
            // pages.
            BindingContext = new EditImmunizationViewModel();
        }
    }
}
