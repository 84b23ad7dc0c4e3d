/*
 * Code-behind that takes its view model from the service helper as binding context, may enlarge
 * the list's height, and clears the list's selection whenever PageAppearing is called.
 */
using DralaVan.Modules.TimeCard.ViewModels;
using DralaVan.Shared.Helpers;

namespace DralaVan.Modules.TimeCard.Views;

public partial class ManageNonCriticalExceptions
{
    private readonly ManageNonCriticalExceptionsViewModel _vm;

    public ManageNonCriticalExceptions()
    {
        InitializeComponent();

        _vm = ResolveServiceHelper.GetService<ManageNonCriticalExceptionsViewModel>();
        BindingContext = _vm;

        // When the device check returns true, the list gets a fixed height request of 1500.
        if (DeviceHandlingHelper.CollectionViewHeightCheck())
        {
            lvManageNonCriticalExceptions.HeightRequest = 1500d;
        }
    }

    public void PageAppearing()
    {
        // Clearing the selection means a row chosen on an earlier visit no longer shows as
        // selected.
        if (lvManageNonCriticalExceptions.SelectedItem != null)
        {
            lvManageNonCriticalExceptions.SelectedItem = null;
        }
    }
}
