/*
 * Builds the popup from its markup, then binds its controls to the supplied view model.
 */
using DralaVan.Modules.Pay.ViewModels;

namespace DralaVan.Modules.Pay.Views;

public partial class PaperlessCutoffMissedPopup
{
    public PaperlessCutoffMissedPopup(PaperlessCutoffMissedPopupViewModel vm)
    {
        InitializeComponent();
        BindingContext = vm;
    }
}
