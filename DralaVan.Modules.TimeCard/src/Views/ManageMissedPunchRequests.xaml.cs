/*
 * Resolves its view model from the service container, binds to it, can give the request list a
 * fixed height, and clears any leftover list selection when the host calls PageAppearing.
 */
using DralaVan.Modules.TimeCard.ViewModels;
using DralaVan.Modules.TimeCard.Models;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Models.TimeCard;

namespace DralaVan.Modules.TimeCard.Views;

public partial class ManageMissedPunchRequests : ContentView
{
    private readonly ManageMissedPunchRequestsViewModel _vm;

    public ManageMissedPunchRequests()
    {

        InitializeComponent();
        _vm = ResolveServiceHelper.GetService<ManageMissedPunchRequestsViewModel>();


        BindingContext = _vm;

        // Height is set only when the helper check returns true.
        if (DeviceHandlingHelper.CollectionViewHeightCheck()) { lvManageMissedPunchRequests.HeightRequest = 1500; }
    }
    /// <summary>
    /// Nothing in this view calls this, so the hosting page must call it.
    /// </summary>
    public void PageAppearing()
    {
        if (lvManageMissedPunchRequests.SelectedItem != null)
        {
            lvManageMissedPunchRequests.SelectedItem = null;
        }


    }
}
