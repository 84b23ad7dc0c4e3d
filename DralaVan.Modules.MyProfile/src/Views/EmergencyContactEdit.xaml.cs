using DralaVan.Modules.MyProfile.ViewModels;

namespace DralaVan.Modules.MyProfile.Views;

public partial class EmergencyContactEdit : ContentPage
{
    public EmergencyContactEdit(EmergencyContactEditViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
    }
}
