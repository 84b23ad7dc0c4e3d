using DralaVan.Modules.MyProfile.ViewModels;

namespace DralaVan.Modules.MyProfile.Views;

public partial class ImmunizationRecords : ContentPage
{
    public ImmunizationRecords()
    {
        InitializeComponent();
    }
}
