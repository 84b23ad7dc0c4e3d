/*
 * Handles two toolbar taps on the pickup request details page: one opens a response popup when the
 * page is hosted in a modal popup, the other shows a short toast.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using DralaVan.Shared;
using DralaVan.Modules.Profile.Views;
using DralaVan.Modules.Schedule.ViewModels;
using Toast = CommunityToolkit.Maui.Alerts.Toast;

namespace DralaVan.Modules.Schedule.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class PickUpRequestDetailsView : ContentPage
{
    private void ActionToolBarItem_Item2Clicked(object? sender, EventArgs e)
    {
        // The tap is ignored unless the page's grandparent is a ModalPopupView.
        if (Parent.Parent is ModalPopupView popup)
        {
            // Runs the popup switch on the main thread; the handler returns without waiting for
            // it.
            MainThread.InvokeOnMainThreadAsync(async () =>
            {
                await popup.TransparentPopupToModal<RespondToRequestPopup>();
            });
        }
    }
    
    private void toListBtn_Clicked(object sender, EventArgs e)
    {
        // The third argument is the toast's text size.
        Toast.Make(ZallariaConstants.WantToSeeOtherShifts, CommunityToolkit.Maui.Core.ToastDuration.Short, 15)
            .Show();
    }
}
