/*
 * Shows a popup bound to the given view model, gives that view model a reference to the popup, and
 * closes when its button is clicked.
 */
using CommunityToolkit.Maui.Views;
using DralaVan.Modules.Pay.ViewModels;

namespace DralaVan.Modules.Pay.Views;

public partial class DDEffectivErrorPopup : Popup
{
    public DDEffectivErrorPopup(DDEffectivErrorPopupViewModel vm)
    {
        InitializeComponent();

        BindingContext = vm;
        vm.popup = this;
    }

    private void Button_Clicked(object sender, EventArgs e)
    {
        Close();
    }
}
