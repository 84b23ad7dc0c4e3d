/*
 * Terms-of-use page that builds its XAML layout and binds it to a supplied view model.
 */
namespace DralaVan.Modules.Settings.Views {
    public partial class TermsOfUse : Microsoft.Maui.Controls.ContentPage {
        
        public TermsOfUse(DralaVan.Modules.Settings.ViewModels.TermsOfUseViewModel vm) {
            this.InitializeComponent();
            // XAML bindings without their own source resolve against this view model.
            this.BindingContext = vm;
        }
    }
}
