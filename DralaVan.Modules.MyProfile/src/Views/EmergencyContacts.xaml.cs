using DralaVan.Modules.MyProfile.ViewModels;

namespace DralaVan.Modules.MyProfile.Views;

public partial class EmergencyContacts : ContentPage
{
    public EmergencyContacts(EmergencyContactsViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
        Appearing += async (_, _) => await viewModel.OnAppearingAsync();
    }
}
