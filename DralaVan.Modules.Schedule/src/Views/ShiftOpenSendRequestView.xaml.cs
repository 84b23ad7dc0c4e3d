/*
 * Page that binds to the view model it is given and, on each navigation to it, fills that model's
 * display fields from the open shift's start, end and color.
 */
namespace DralaVan.Modules.Schedule.Views;

using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using DralaVan.Modules.Schedule.ViewModels;
using DralaVan.Modules.Schedule.Helpers;

/// <summary>
/// Generate View part for Page.
/// </summary>
[XamlCompilation(XamlCompilationOptions.Compile)]
[XamlFilePath("Views/ShiftOpenSendRequestView.xaml")]
public partial class ShiftOpenSendRequestView : ContentPage
{
    private readonly ShiftOpenSendRequestViewModel _vm;

    public ShiftOpenSendRequestView(ShiftOpenSendRequestViewModel vm)
    {
        _vm = vm;

        this.InitializeComponent();

        this.BindingContext = _vm;
    }

    protected override void OnNavigatedTo(NavigatedToEventArgs args)
    {
        base.OnNavigatedTo(args);

        // RequestDetails and its OpenShiftPickupModel must be set before navigation ends, or these
        // reads throw.
        _vm.ShiftDuration = ScheduleHelper.GetShiftDurationFormatted(_vm.RequestDetails.OpenShiftPickupModel.StartAt, _vm.RequestDetails.OpenShiftPickupModel.EndAt);
        // "ddd" gives the current culture's short day name, upper-cased, so a Monday start shows
        // "MON".
        _vm.ShiftDayName = _vm.RequestDetails.OpenShiftPickupModel.StartAt.ToString("ddd").ToUpper();
        _vm.ShiftDate = _vm.RequestDetails.OpenShiftPickupModel.StartAt.Day.ToString();
        // Adds "#" to the stored color, so the stored value must not already start with one.
        _vm.ShiftColor = "#" + _vm.RequestDetails.OpenShiftPickupModel.ShiftColor;
    }
}
