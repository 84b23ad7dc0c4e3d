/*
 * Page whose constructor loads its XAML layout, then binds to the supplied view model.
 */
using DralaVan.Modules.MyProfile.ViewModels;

namespace DralaVan.Modules.MyProfile.Views;

public partial class CancelPendingChanges : ContentPage
{
    public CancelPendingChanges(CancelPendingChangesViewModel vm)
    {
        InitializeComponent();
        BindingContext = vm;
    }
}
