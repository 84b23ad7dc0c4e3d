/*
 * Lets the UpdateTaxWithholding page be created without arguments, building its controls on
 * construction.
 */
using Microsoft.Maui.Controls;
using DralaVan.Modules.Pay.Views.Popups;
using DralaVan.Shared.Services;
using DralaVan.Shared.Utilities;

namespace DralaVan.Modules.Pay.Views;

public partial class UpdateTaxWithholding : ContentPage
{
    public UpdateTaxWithholding()
    {
        // Named controls exist only after this call, so code using them must follow it.
        InitializeComponent();
    }
}
