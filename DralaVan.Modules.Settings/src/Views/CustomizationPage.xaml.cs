using DralaVan.Modules.Settings.ViewModels;

namespace DralaVan.Modules.Settings.Views;

public partial class CustomizationPage : ContentPage
{
    public CustomizationPage(CustomizationViewModel vm)
    {
        InitializeComponent();
        BindingContext = vm;
    }
}
