/*
 * Shows the details of a shift pick-up request and fills its display fields on the view model each
 * time the page is navigated to. The constructor keeps the injected view model and makes it the
 * binding context. On navigation, the page sets three request-type flags and clears the loading
 * flag. It then formats values from the part of RequestDetails that matches RequestType: open
 * shift, cover or trade. Each branch reads only its own sub-model, so that sub-model must be
 * filled before the page is navigated to.
 */
using System;
using Microsoft.Maui.Controls;
using DralaVan.Modules.Schedule.Helpers;
using DralaVan.Modules.Schedule.ViewModels;
using DralaVan.Shared.Enums;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Managers;

namespace DralaVan.Modules.Schedule.Views;

public partial class PickUpRequestDetailsView : ContentPage
{
    /// <summary>
    /// Also the binding context, so values assigned in OnNavigatedTo reach the XAML bindings.
    /// </summary>
    private PickUpRequestDetailsViewModel _vm;

    public PickUpRequestDetailsView(PickUpRequestDetailsViewModel viewModel)
    {
        _vm = viewModel;
        InitializeComponent();
        // Set after InitializeComponent so the bindings declared in XAML resolve against this view
        // model.
        BindingContext = _vm;
    }

    protected override void OnNavigatedTo(NavigatedToEventArgs args)
    {
        base.OnNavigatedTo(args);

        // At most one flag is true, since each compares RequestType with a different value; any
        // other type leaves all three false and matches no switch case below.
        _vm.IsTradeRequest = _vm.RequestType == ShiftRequestType.Trade;
        _vm.IsOpenShiftRequest = _vm.RequestType == ShiftRequestType.OpenShift;
        _vm.IsCoverRequest = _vm.RequestType == ShiftRequestType.Cover;

        _vm.IsLoading = false;

        switch (_vm.RequestType)
        {
            case ShiftRequestType.OpenShift:
                _vm.ShiftFullDateFormat = DateTimeHelper.GetFullDateFormat(_vm.RequestDetails.OpenShiftPickupModel.StartAt);
                _vm.BreakRulesFormatted = _vm.GetBreakRulesFormatted();
                _vm.ShiftDuration = ScheduleHelper.GetShiftDurationFormatted(
                    _vm.RequestDetails.OpenShiftPickupModel.StartAt,
                    _vm.RequestDetails.OpenShiftPickupModel.EndAt
                );
                // The status is shown only for pending requests, and the pick-up button is enabled
                // exactly when it is not, so Pending gives IsStatusVisible true and
                // IsPickUpButtonEnabled false.
                _vm.IsStatusVisible = _vm.RequestDetails.OpenShiftPickupModel.Status == RequestStatus.Pending;
                _vm.IsPickUpButtonEnabled = !_vm.IsStatusVisible;
                _vm.SetShiftActionsBtnProperties();
                break;
            case ShiftRequestType.Cover:
                _vm.ShiftDuration =
                    ScheduleHelper.GetShiftDurationFormatted(_vm.RequestDetails.ShiftReplacePickupModel.CoverRequestStartAt,
                    _vm.RequestDetails.ShiftReplacePickupModel.CoverRequestEndAt);
                // The stored color is prefixed with "#", so "FF8800" becomes "#FF8800".
                _vm.ShiftColor = $"#{_vm.RequestDetails.ShiftReplacePickupModel.ShiftColor}";
                var baseAddress = ScheduleManager.BaseAddressForScheduleService;
                // The photo URL is built only when HasEmployeeProfilePictureView is true;
                // otherwise the picture is an empty string.
                _vm.ProfilePicture = _vm.HasEmployeeProfilePictureView ?
                    $"{baseAddress}/mobilehrservice/api/v1/employees/{_vm.RequestDetails.ShiftReplacePickupModel.CandidatePerformEmployeeId}/photo"
                    : string.Empty;
                _vm.IsButtonVisible = _vm.RequestDetails.ShiftReplacePickupModel.CandidateStatus == RequestStatus.Pending;
                break;
            case ShiftRequestType.Trade:
                var currentEmployeeShiftTradePickupModel = _vm.RequestDetails.ShiftTradePickupModel.CurrentEmployeeShift;
                _vm.MyShiftDuration = ScheduleHelper.GetShiftDurationFormatted(currentEmployeeShiftTradePickupModel.StartAt, currentEmployeeShiftTradePickupModel.EndAt);
                // "ddd" gives the culture's abbreviated day name, uppercased (a Monday gives "MON"
                // in English); the date is the day of the month without padding, so the 5th gives
                // "5".
                _vm.MyShiftDayName = currentEmployeeShiftTradePickupModel.StartAt.ToString("ddd").ToUpper();
                _vm.MyShiftDate = currentEmployeeShiftTradePickupModel.StartAt.Day.ToString();
                _vm.MyShiftColor = $"#{currentEmployeeShiftTradePickupModel.ShiftColor}";

                var anotherEmployeeShiftTradePickupModel = _vm.RequestDetails.ShiftTradePickupModel.AnotherEmployeeShift;
                _vm.AnotherEmployeeShiftDuration = 
                    ScheduleHelper.GetShiftDurationFormatted(anotherEmployeeShiftTradePickupModel.StartAt, anotherEmployeeShiftTradePickupModel.EndAt);
                _vm.AnotherEmployeeShiftDayName = anotherEmployeeShiftTradePickupModel.StartAt.ToString("ddd").ToUpper();
                _vm.AnotherEmployeeShiftDate = anotherEmployeeShiftTradePickupModel.StartAt.Day.ToString();
                _vm.AnotherEmployeeShiftColor = $"#{anotherEmployeeShiftTradePickupModel.ShiftColor}";

                // Unlike the cover case, which checks the candidate status here, trade button
                // visibility is decided by the view model.
                _vm.IsButtonVisible = _vm.IsPickUpButtonVisible();
                break;
        }
    }
}
