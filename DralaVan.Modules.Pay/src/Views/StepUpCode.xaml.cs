/*
 * A MAUI page that builds its XAML layout and binds it to the view model it receives.
 */
namespace DralaVan.Modules.Pay.Views
{
    public partial class StepUpCode : global::Microsoft.Maui.Controls.ContentPage
    {
        public StepUpCode(global::DralaVan.Modules.Pay.ViewModels.StepUpCodeViewModel vm)
        {
            this.InitializeComponent();
            // Bindings declared in the XAML resolve against this caller-supplied view model.
            this.BindingContext = vm;
        }
    }
}
