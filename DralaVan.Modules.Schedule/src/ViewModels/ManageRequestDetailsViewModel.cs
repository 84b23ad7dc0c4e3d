/*
 * Backs the manager's detail screen for one shift request and lets the manager approve or reject
 * it. Shell navigation supplies the request and a go-back flag as query properties. OnNavigatedTo
 * then copies whichever replace, open, trade or drop sub-request matches the type into one flat
 * ManageRequestDetailsModel, and derives the display strings, colors, visibility flags and photo
 * URL from it. Approval calls the schedule service; if the server answers with conflict warnings,
 * the user is asked and the call is retried with a force flag. Rejection hands the details to the
 * reject-reason page. OnNavigatedTo must run before either command, because both read
 * RequestDetails.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using DralaVan.Modules.Schedule.Helpers;
using DralaVan.Modules.Schedule.Models;
using DralaVan.Shared.Enums;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Interfaces;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Managers;
using DralaVan.Shared.Models;
using DralaVan.Shared.PlatformInterfaces;
using DralaVan.Shared.ViewModels;
using System.Collections.Generic;
using System.Net.Http;
using System.Windows.Input;
using IActivityIndicator = DralaVan.Shared.PlatformInterfaces.IActivityIndicator;

namespace DralaVan.Modules.Schedule.ViewModels;

[QueryProperty(nameof(RequestData), nameof(RequestData))]
[QueryProperty(nameof(ProceedBack), "proceedBack")]
public partial class ManageRequestDetailsViewModel : ViewModelBase, ITapLock
{
    private readonly ILogger _logger;
    private readonly IActivityIndicator _activityIndicator;
    private readonly IToast _toastHelper;
    
    /// <summary>
    /// Raw request passed in by Shell navigation under the key "RequestData".
    /// PopulateRequestDetailsData reads only the sub-request that matches its ShiftRequestType.
    /// </summary>
    [ObservableProperty]
    private ManageRequestData _requestData;

    /// <summary>
    /// Filled from the "proceedBack" query key. When true, OnNavigatedTo navigates back straight
    /// away and skips building the screen.
    /// </summary>
    [ObservableProperty]    
    public bool _proceedBack;

    [ObservableProperty]
    public string _shiftDuration;

    [ObservableProperty]
    public string _shiftDayName;

    [ObservableProperty]
    public string _shiftDate;

    [ObservableProperty]
    public string _shiftColor;

    /// <summary>
    /// Flattened view of the request. It is built in OnNavigatedTo and then read by
    /// SetRequestDescription, ApproveRequest and RejectRequest.
    /// </summary>
    [ObservableProperty]
    public ManageRequestDetailsModel _requestDetails;

    [ObservableProperty]
    public RefreshObject _refreshObj;

    [ObservableProperty]
    public bool _isLoading;

    [ObservableProperty]
    public bool _shouldShowRejectReason;

    [ObservableProperty]
    public bool _areButtonsVisible;

    [ObservableProperty]
    public string _profilePictureUrl;

    [ObservableProperty]
    public string _requestDescription;    
    
    [ObservableProperty]
    public string _requestActionDescription;

    [ObservableProperty]
    public string _rejectReason;
    
    public TapLockVars TapLockVars { get; set; }

    public IAlert _alert;

    /// <summary>
    /// Starts false. It is set true only after the user picks the ignore-conflicts button, and it
    /// makes the next approve call send "force" instead of an empty string.
    /// </summary>
    [ObservableProperty]
    public bool _forceApproveRequest;
    
    public ICommand GoBackCommand { get; }
    public ICommand ApproveRequestCommand { get; }
    public ICommand RejectRequestCommand { get; }
    /// <summary>
    /// Read from the app's authorized-access settings on every access. OnNavigatedTo uses it to
    /// decide whether a photo URL is built at all.
    /// </summary>
    public bool HasEmployeeProfilePictureView => ScheduleManager.GetAppUtil().AuthorizedAccess.HasEmployeeProfilePictureView;

    public ManageRequestDetailsViewModel(ILogger logger, IActivityIndicator activityIndicator, IToast toastHelper, IAlert alert)
    {
        _logger = logger;
        _activityIndicator = activityIndicator;
        _toastHelper = toastHelper;
        _alert = alert;

        _logger.TrackEvent("Manage requests details screen loaded");

        // The command parameter is ignored and the task returned by GoBack is not awaited.
        GoBackCommand = new Command(_ => GoBack());
        ApproveRequestCommand = new Command(ApproveRequest);
        RejectRequestCommand = new Command(RejectRequest);

        // Starting state for the refresh binding: no refresh in progress and the no-records text
        // shown.
        RefreshObj = new()
        {
            DataRefresh = false,
            IsNoRecordsTextVisible = true,
        };
    }

    /// <summary>
    /// Order matters here. RequestDetails must be set before any derived property or
    /// SetRequestDescription, because each of them reads from it.
    /// </summary>
    public async void OnNavigatedTo()
    {
        if (ProceedBack)
        {
            await GoBack();
            return;
        }
        
        RequestDetails = PopulateRequestDetailsData(RequestData);
        
        if(RequestDetails == null){ return; }

        // The duration uses the request's own start and end, not the shift's. For a partial cover
        // this can be shorter than the shift.
        ShiftDuration = ScheduleHelper.GetShiftDurationFormatted(RequestDetails.RequestStartAt, RequestDetails.RequestEndAt);
        // The day name is the culture's abbreviated form in upper case. For example, a shift
        // starting on a Monday the 7th gives "MON" here and "7" on the next line.
        ShiftDayName = RequestDetails.ShiftStartAt.ToString("ddd").ToUpper();
        ShiftDate = RequestDetails.ShiftStartAt.Day.ToString();
        // The model keeps the main shift color without '#', so it is added here for binding as a
        // color string.
        ShiftColor = "#" + RequestDetails.ShiftColor;
        // Approve and reject buttons show only while the request is still Pending.
        AreButtonsVisible = RequestDetails.Status == RequestStatus.Pending;
        RejectReason = RequestDetails.RejectReason;
        // The reason is shown only for a Rejected request whose reason is not empty or whitespace.
        ShouldShowRejectReason = RequestDetails.Status == RequestStatus.Rejected && !string.IsNullOrWhiteSpace(RejectReason);
        var baseAddress = ScheduleManager.BaseAddressForScheduleService;
        // The URL is built from the schedule service base address and the candidate's employee id.
        // It stays empty when the user lacks photo-view access.
        ProfilePictureUrl = HasEmployeeProfilePictureView ? $"{baseAddress}/mobilehrservice/api/v1/employees/{RequestDetails.CandidatePerformEmployeeId}/photo" : string.Empty;

        SetRequestDescription();
    }

    /// <summary>
    /// Sets the two labels from the request type. The guarded partial-shift Replace case is listed
    /// before the plain Replace case so that partial covers get their own text. A type outside
    /// these cases leaves both labels unchanged.
    /// </summary>
    private void SetRequestDescription()
    {
        switch (RequestDetails.ShiftRequestType)
        {
            case ShiftRequestType.Replace when RequestDetails.IsPartShift:
                RequestActionDescription = TextHelper.GetText("RequestedBy");
                RequestDescription = TextHelper.GetText("PartialShiftCover");
                break;
            
            case ShiftRequestType.Replace:
                RequestActionDescription = TextHelper.GetText("RequestedBy");
                RequestDescription = TextHelper.GetText("FullShiftCover");
                break;
            case ShiftRequestType.Open:
                RequestDescription = TextHelper.GetText("OpenShift");
                RequestActionDescription = TextHelper.GetText("RequestedBy");
                break;
            // A trade is the only case where the action label is "TradeWith" rather than
            // "RequestedBy".
            case ShiftRequestType.Trade:
                RequestDescription = TextHelper.GetText("Shift");
                RequestActionDescription = TextHelper.GetText("TradeWith");
                break;
            case ShiftRequestType.Drop:
                RequestDescription = TextHelper.GetText("DropShift");
                RequestActionDescription = TextHelper.GetText("RequestedBy");
                break;
        }
    }

    /// <summary>
    /// Returns quietly if the session has expired. Otherwise it posts the approval and handles
    /// three outcomes: success, a warnings reply that lets the user force the approval, and any
    /// other failure. Every path that ends here hides the activity indicator first.
    /// </summary>
    private async void ApproveRequest()
    {
        if (await ScheduleManager.IsSessionExpired())
        {
            return;
        }

        try
        {
            var requestType = "approve";
            var requestId = RequestDetails.Id;

            // Trades are approved through a different request type and by the other employee's
            // shift id. PopulateRequestDetailsData stores that id in RequestOptionId, so for a
            // trade the request's own Id is not sent.
            if (RequestDetails.ShiftRequestType == ShiftRequestType.Trade)
            {
                requestType = "approvetrade";
                requestId = RequestDetails.RequestOptionId.Value;
            }

            _activityIndicator?.ShowActivityIndicator();

            // The third argument is "force" once the user has chosen to ignore conflicts, and an
            // empty string otherwise.
            var response = await ScheduleManager.GetTalvivanService().ApproveRequest(requestId, requestType, ForceApproveRequest ? "force" : "");

            if (response.IsSuccessStatusCode) 
            {
                _activityIndicator?.HideActivityIndicator();
                _toastHelper.ShowToast(TextHelper.GetText("SuccessfullyApprovedRequest"), true);
                _logger.TrackEvent(RequestDescription + "Request Approved by Manager");
                // After a successful approval the screen returns to the previous page.
                await GoBack();
            }
            else
            {
                // A failed status may still carry a body. It is parsed as a shift-requests
                // response to look for conflict warnings.
                var res = await ServiceHelper<ShiftRequestsResponseModel>.ReadResponse(response);
                if (res?.Result is { HasWarnings: true })
                {
                    var ignoreText = TextHelper.GetText("IgnoreConflicts");
                    var cancelText = TextHelper.GetText("Cancel");
                    var title = TextHelper.GetText("Warning");
                    var warnings = res.Result.ErrorsOrWarnings;
                    var message = "";
                    // Each warning is followed by a blank line, and the action prompt comes last.
                    // For example, warnings "A" and "B" give "A\n\nB\n\n" plus the prompt text.
                    foreach (string warning in warnings)
                    {
                        message += warning + "\n\n";
                    }

                    message += TextHelper.GetText("SelectDesiredAction");

                    var result = await _alert.DisplayAlert(title, message, ignoreText, cancelText, "", "");

                    // The alert returns the text of the chosen button. Any answer other than the
                    // cancel text counts as ignoring the conflicts.
                    if(result == cancelText)
                    {
                        _activityIndicator?.HideActivityIndicator();
                        return;
                    }

                    _activityIndicator?.HideActivityIndicator();
                    // With the force flag set, the method calls itself again. The new call shows
                    // the indicator again and sends "force" in the request.
                    ForceApproveRequest = true;
                    ApproveRequest();
                }
                else
                {
                    // Non-success replies that carry no warnings end with a generic error toast.
                    _toastHelper.ShowToast(TextHelper.GetText("SomethingWentWrong"), false, true);
                    _activityIndicator?.HideActivityIndicator();
                }
            }
        }
        catch (System.Exception e)
        {
            // An exception from the session check, the service call or response parsing lands
            // here. The indicator is hidden and the error is logged.
            _activityIndicator?.HideActivityIndicator();
            _logger.ReportError(e.ToString());
        }
    }

    /// <summary>
    /// Navigates to the reject-reason page, passing the full details and the request id as
    /// navigation parameters. Nothing is sent to the server from this view model.
    /// </summary>
    private async void RejectRequest()
    {
        var navParams = new Dictionary<string, object>
        {
            { "requestDetails", RequestDetails },
            { "requestId", RequestDetails.Id}
        };

        await Shell.Current.GoToAsync("RejectReasonView", navParams);
    }

    /// <summary>
    /// Copies the sub-request that matches the request type into a new flat model. If that
    /// sub-request is null, or the type matches no case, the model comes back with default values
    /// rather than null.
    /// </summary>
    private ManageRequestDetailsModel PopulateRequestDetailsData(ManageRequestData manageRequestData)
    {
        var requestDetails = new ManageRequestDetailsModel();

        switch (manageRequestData.ShiftRequestType)
        {
            case ShiftRequestType.Replace:
                var shiftReplaceData = manageRequestData.ShiftReplaceRequest;
                if(shiftReplaceData != null)
                {
                    requestDetails.EmployeeFullName = shiftReplaceData.EmployeeFullName;
                    requestDetails.LocationName = shiftReplaceData.LocationName;
                    requestDetails.PositionName = shiftReplaceData.PositionName;
                    requestDetails.DepartmentName = shiftReplaceData.DepartmentName;
                    requestDetails.CandidateFullName = shiftReplaceData.CandidateFullName;
                    requestDetails.SubmitNote = shiftReplaceData.SubmitNote;
                    requestDetails.TimeStamp = shiftReplaceData.TimeStamp;
                    requestDetails.Status = shiftReplaceData.Status;
                    requestDetails.Id = shiftReplaceData.Id;
                    // Replace is the only case that copies part-shift bounds, the IsPartShift flag
                    // and the candidate fields. SetRequestDescription and the photo URL depend on
                    // these.
                    requestDetails.EmployeePhotoUrl = shiftReplaceData.EmployeePhotoUrl;
                    requestDetails.CandidateId = shiftReplaceData.CandidateId;
                    requestDetails.CandidatePhotoUrl = shiftReplaceData.CandidatePhotoUrl;
                    requestDetails.CandidatePerformEmployeeId = shiftReplaceData.CandidatePerformEmployeeId;
                    requestDetails.CandidateStatus = shiftReplaceData.CandidateStatus;
                    requestDetails.ShiftRequestType = shiftReplaceData.ShiftRequestType;
                    requestDetails.ShiftId = shiftReplaceData.ShiftId;
                    requestDetails.ShiftStartAt = shiftReplaceData.ShiftStartAt;
                    requestDetails.ShiftEndAt = shiftReplaceData.ShiftEndAt;
                    requestDetails.PartShiftStartAt = shiftReplaceData.PartShiftStartAt;
                    requestDetails.PartShiftEndAt = shiftReplaceData.PartShiftEndAt;
                    requestDetails.IsPartShift = shiftReplaceData.IsPartShift;
                    requestDetails.ShiftColor = shiftReplaceData.ShiftColor;
                    requestDetails.ShiftDateRange = shiftReplaceData.ShiftDateRange;
                    requestDetails.RejectReason = shiftReplaceData.SupervisorNote;
                    requestDetails.LaborCodes = shiftReplaceData.LaborCodes;
                    requestDetails.ActivityTypeName = shiftReplaceData.ActivityTypeName;
                    // The activity type color is prefixed unconditionally here, while the shift
                    // color is left raw for OnNavigatedTo to prefix.
                    requestDetails.ActivityTypeColor = "#" + shiftReplaceData.ActivityTypeColor;
                    requestDetails.WorkLocationId = shiftReplaceData.WorkLocationId;
                    requestDetails.WorkLocationName = shiftReplaceData.WorkLocationName;
                }
                break;

            case ShiftRequestType.Open:
                var shiftOpenData = manageRequestData.ShiftOpenRequest;

                if (shiftOpenData != null)
                {
                    requestDetails.LocationName = shiftOpenData.LocationName;
                    requestDetails.PositionName = shiftOpenData.PositionName;
                    requestDetails.DepartmentName = shiftOpenData.DepartmentName;
                    // For an open shift, the requesting employee's name goes into
                    // CandidateFullName, not EmployeeFullName.
                    requestDetails.CandidateFullName = shiftOpenData.EmployeeFullName;
                    requestDetails.SubmitNote = shiftOpenData.SubmitNote;
                    requestDetails.TimeStamp = shiftOpenData.TimeStamp;
                    requestDetails.Status = shiftOpenData.Status;
                    requestDetails.Id = shiftOpenData.Id;
                    requestDetails.ShiftRequestType = shiftOpenData.ShiftRequestType;
                    requestDetails.ShiftStartAt = shiftOpenData.ShiftStartAt;
                    requestDetails.ShiftEndAt = shiftOpenData.ShiftEndAt;
                    requestDetails.ShiftColor = shiftOpenData.ShiftColor;
                    requestDetails.ShiftDateRange = shiftOpenData.ShiftDateRange;
                    requestDetails.RejectReason = shiftOpenData.SupervisorNote;
                    requestDetails.LaborCodes = shiftOpenData.LaborCodes;
                    requestDetails.ActivityTypeName = shiftOpenData.ActivityTypeName;
                    requestDetails.ActivityTypeColor = "#" + shiftOpenData.ActivityTypeColor;
                    requestDetails.WorkLocationId = shiftOpenData.WorkLocationId;
                    requestDetails.WorkLocationName = shiftOpenData.WorkLocationName;
                }
                break;

            case ShiftRequestType.Trade:
                var shiftTradeData = manageRequestData.ShiftTradeRequest;
                if(shiftTradeData != null)
                {
                    requestDetails.Id = shiftTradeData.Id;
                    // The other employee's shift id is kept as RequestOptionId, which is the id
                    // ApproveRequest sends for trades.
                    requestDetails.RequestOptionId = shiftTradeData.AnotherEmployeeShift.Id;
                    requestDetails.ShiftRequestType = ShiftRequestType.Trade;
                    // The current employee's shift fills the main fields. The other side is kept
                    // whole as AnotherEmployeeShift for the second shift card.
                    requestDetails.ShiftStartAt = shiftTradeData.CurrentEmployeeShift.StartAt;
                    requestDetails.ShiftEndAt = shiftTradeData.CurrentEmployeeShift.EndAt;
                    requestDetails.ShiftColor = shiftTradeData.CurrentEmployeeShift.ShiftColor;
                    requestDetails.LocationName = shiftTradeData.CurrentEmployeeShift.LocationName;
                    requestDetails.PositionName = shiftTradeData.CurrentEmployeeShift.Position;
                    requestDetails.DepartmentName = shiftTradeData.CurrentEmployeeShift.Department;
                    requestDetails.EmployeeFullName = shiftTradeData.CurrentEmployeeShift.EmployeeName;
                    requestDetails.AnotherEmployeeShift = shiftTradeData.AnotherEmployeeShift;
                    requestDetails.SubmitNote = shiftTradeData.Reason;
                    requestDetails.TimeStamp = shiftTradeData.TimeStamp;
                    requestDetails.Status = shiftTradeData.Status;
                    // The other shift's colors go through WithHashPrefix, which adds '#' only if
                    // the color does not already start with one.
                    requestDetails.AnotherEmployeeShift.ShiftColor = WithHashPrefix(shiftTradeData.AnotherEmployeeShift.ShiftColor);
                    requestDetails.RejectReason = shiftTradeData.RejectReason;
                    requestDetails.LaborCodes = shiftTradeData.CurrentEmployeeShift.LaborCodes;
                    requestDetails.ActivityTypeName = shiftTradeData.CurrentEmployeeShift.ActivityTypeName;
                    requestDetails.ActivityTypeColor = "#" + shiftTradeData.CurrentEmployeeShift.ActivityTypeColor;
                    requestDetails.AnotherEmployeeShift.ActivityTypeColor = WithHashPrefix(shiftTradeData.AnotherEmployeeShift.ActivityTypeColor);
                    requestDetails.WorkLocationId = shiftTradeData.AnotherEmployeeShift.WorkLocationId;
                    requestDetails.WorkLocationName = shiftTradeData.CurrentEmployeeShift.WorkLocationName;
                    requestDetails.AnotherEmployeeShift.WorkLocationName = shiftTradeData.AnotherEmployeeShift.WorkLocationName;
                }

                break;

            case ShiftRequestType.Drop:
                var shiftDropData = manageRequestData.ShiftDropRequest;

                if(shiftDropData != null)
                {
                    requestDetails.Id = shiftDropData.Id;
                    requestDetails.ShiftRequestType = ShiftRequestType.Drop;
                    requestDetails.ShiftStartAt = shiftDropData.ShiftStartAt;
                    requestDetails.ShiftEndAt = shiftDropData.ShiftEndAt;
                    requestDetails.ShiftColor = shiftDropData.ShiftColor;
                    requestDetails.LocationName = shiftDropData.LocationName;
                    requestDetails.PositionName = shiftDropData.PositionName;
                    requestDetails.DepartmentName = shiftDropData.DepartmentName;
                    requestDetails.EmployeeFullName = shiftDropData.EmployeeFullName;
                    requestDetails.SubmitNote = shiftDropData.SubmitNote;
                    requestDetails.TimeStamp = shiftDropData.TimeStamp;
                    requestDetails.Status = shiftDropData.Status;
                    requestDetails.RejectReason = shiftDropData.SupervisorNote;
                    requestDetails.CandidateFullName = shiftDropData.EmployeeFullName;
                    // Guid.Parse throws on null or non-GUID text, so a drop request needs a
                    // well-formed EmployeeId here.
                    requestDetails.CandidatePerformEmployeeId = System.Guid.Parse(shiftDropData.EmployeeId);
                    requestDetails.LaborCodes = shiftDropData.LaborCodes;
                    requestDetails.ActivityTypeName = shiftDropData.ActivityTypeName;
                    requestDetails.ActivityTypeColor = "#" + shiftDropData.ActivityTypeColor;
                    requestDetails.WorkLocationId = shiftDropData.WorkLocationId;
                    requestDetails.WorkLocationName = shiftDropData.WorkLocationName;
                }
                break;
        }
        return requestDetails;
    }

    /// <summary>
    /// Ensures exactly one leading '#'. For example, "FF0000" becomes "#FF0000", "#FF0000" is
    /// returned unchanged, and null becomes "#".
    /// </summary>
    private static string WithHashPrefix(string color)
    {
        return color != null && color.StartsWith("#") ? color : "#" + color;
    }
}
