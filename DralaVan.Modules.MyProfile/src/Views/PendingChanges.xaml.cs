/*
 * Page code-behind: builds its XAML layout, then binds it to the supplied view model.
 */
using DralaVan.Modules.MyProfile.ViewModels;

namespace DralaVan.Modules.MyProfile.Views;

public partial class PendingChanges : ContentPage
{
    public PendingChanges(PendingChangesViewModel vm)
    {
        InitializeComponent();
        // XAML bindings on this page resolve against this view model.
        BindingContext = vm;
    }
}
