/*
 * Shows a CommunityToolkit popup whose bindings resolve against the supplied view model, and
 * closes it when the Dismiss click handler runs.
 */
using CommunityToolkit.Maui.Converters;
using CommunityToolkit.Maui.Core;
using CommunityToolkit.Maui.Extensions;
using CommunityToolkit.Maui.Views;
using DralaVan.Modules.Pay.ViewModels;

namespace DralaVan.Modules.Pay.Views;

public partial class DirectDepositHelpPopup : Popup
{
    public DirectDepositHelpPopup(DirectDepositHelpPopupViewModel vm)
    {
        InitializeComponent();
        // Assigned after InitializeComponent, so the elements it builds inherit this view model as
        // their binding source.
        BindingContext = vm;
    }

    private void Dismiss_Clicked(object sender, EventArgs e)
    {
        Close();
    }
}
