/*
 * Page code-behind that takes its view model from the service resolver as binding context, raises
 * the list height when a device check passes, and clears any list selection whenever PageAppearing
 * is called.
 */
using DralaVan.Modules.TimeCard.ViewModels;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Models.TimeCard;
using DralaVan.Shared.ViewModels;

namespace DralaVan.Modules.TimeCard.Views;

public partial class ManagePunchLocationRestrictions
{
    private ManagePunchLocationRestrictionsViewModel _vm;
    public ManagePunchLocationRestrictions()
    {
        InitializeComponent();
        _vm = ResolveServiceHelper.GetService<ManagePunchLocationRestrictionsViewModel>();
        BindingContext = _vm;
        if (DeviceHandlingHelper.CollectionViewHeightCheck())
        {
            lvManagePunchLocationRestrictions.HeightRequest = 1500;
        }
    }

    public void PageAppearing()
    {
        // Resets a selection left from an earlier visit so the list opens with no row selected.
        if (lvManagePunchLocationRestrictions.SelectedItem is not null)
        {
            lvManagePunchLocationRestrictions.SelectedItem = null;
        }
    }
}
