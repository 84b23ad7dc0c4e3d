/*
 * Code-behind for a page whose constructor only builds the controls declared in its XAML.
 */
using DralaVan.Modules.Pay.Models;
using DralaVan.Modules.Pay.ViewModels;

namespace DralaVan.Modules.Pay.Views;

public partial class WithholdingTaxDetail : ContentPage
{
    public WithholdingTaxDetail()
    {
        InitializeComponent();
    }
}
