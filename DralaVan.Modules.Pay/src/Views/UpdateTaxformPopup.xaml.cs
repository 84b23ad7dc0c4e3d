/*
 * Page that builds its XAML layout and binds it to the view model passed to its constructor.
 */
using DralaVan.Modules.Pay.ViewModels;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace DralaVan.Modules.Pay.Views
{
    public partial class UpdateTaxformPopup : ContentPage
    {
        public UpdateTaxformPopup(UpdateTaxformPopupViewModel vm)
        {
            this.InitializeComponent();
            // Bindings declared in this page's XAML resolve against this view model.
            this.BindingContext = vm;
        }
    }
}
