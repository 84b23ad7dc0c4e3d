using DralaVan.Modules.Pay.ViewModels;
using Microsoft.Maui.Controls;

namespace DralaVan.Modules.Pay.Views;

/// <summary>
/// Popup action page for direct deposit.
/// </summary>
public partial class DirectDepositPopupAction : ContentPage
{
    /// <summary>
    /// Initializes a new instance of the <see cref="DirectDepositPopupAction"/> class.
    /// </summary>
    public DirectDepositPopupAction(DirectDepositPopupActionViewModel vm)
    {
        InitializeComponent();
        // Set after InitializeComponent so XAML bindings resolve against the injected view model
        // once the layout exists.
        BindingContext = vm;
    }
}
