using DralaVan.Modules.Auth.ViewModels;

namespace DralaVan.Modules.Auth.Views;

public partial class LoadingPage : ContentPage
{
    public LoadingPage()
    {
        InitializeComponent();

        BindingContext = new LoadingPageViewModel();
    }
}
