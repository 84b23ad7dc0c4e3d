using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using DralaVan.Modules.TimeOff.Enums;
using DralaVan.Modules.TimeOff.Helpers;
using DralaVan.Modules.TimeOff.Models;
using DralaVan.Modules.TimeOff.Services;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Interfaces;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Messages;
using DralaVan.Shared.PlatformInterfaces;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;

namespace DralaVan.Modules.TimeOff.ViewModels;

/// <summary>
/// One of the employee's requests: its days, status and comments; a pending request can be
/// deleted or edited, an approved one canceled.
/// </summary>
[QueryProperty(nameof(TimeOffRequest), nameof(TimeOffRequest))]
public partial class TimeOffDetailViewModel : ViewModelBase
{
    protected readonly ITimeOff _timeOff;
    protected readonly ITimeOff _timeOffApim;
    protected readonly IAppUtil _appUtil;
    protected readonly ILogger _logger;
    protected readonly IAlertsHelper _alertsHelper;
    protected readonly IToast _toastHelper;
    private readonly IMapper<TimeOffRequestDetailForAccruals, TimeOffRequestDetails> _detailMapper;

    [ObservableProperty] private TimeOffRequestsModel _timeOffRequest;
    [ObservableProperty] private TimeOffRequestDetails _timeOffRequestDetails;
    [ObservableProperty] private bool _hasTimeOffDetailsData;
    [ObservableProperty] private RefreshObject _refreshObj = new RefreshObject { DataRefresh = true, IsNoRecordsTextVisible = false };
    [ObservableProperty] private bool _isScheduleFetchFailed;
    [ObservableProperty] private string _statusUpdateDate;
    [ObservableProperty] private ObservableCollection<TimeOffRequestDay> _timeOffDays;
    [ObservableProperty] private string _note;

    public TimeOffDetailViewModel(
        IMobileAuthHcmClient mobileAuthHcmClient,
        IAuthenticatedApimClient authenticatedApimClient,
        IAppUtil appUtil,
        ILogger logger,
        IAlertsHelper alertsHelper,
        IToast toastHelper,
        IMapper<TimeOffRequestDetailForAccruals, TimeOffRequestDetails> detailMapper)
    {
        _timeOff = mobileAuthHcmClient.CreateService<ITimeOff>();
        _timeOffApim = authenticatedApimClient.CreateService<ITimeOff>();
        _appUtil = appUtil;
        _logger = logger;
        _alertsHelper = alertsHelper;
        _toastHelper = toastHelper;
        _detailMapper = detailMapper;
    }

    partial void OnTimeOffRequestChanged(TimeOffRequestsModel value)
    {
        _ = LoadDetailsAsync();
    }

    public async Task LoadDetailsAsync()
    {
        if (TimeOffRequest is null)
        {
            return;
        }

        HasTimeOffDetailsData = false;
        RefreshObj = new RefreshObject { DataRefresh = true, IsNoRecordsTextVisible = false };
        try
        {
            var client = _appUtil.SelectedClient;
            TimeOffRequestDetails details;
            if (_appUtil.HasAccruals && Guid.TryParse(TimeOffRequest.TimeOffRequestId, out var requestGuid))
            {
                var response = await _timeOffApim.GetTimeOffRequestDetail(requestGuid);
                var accrualDetails = response.IsSuccessStatusCode
                    ? await ServiceHelper<TimeOffRequestDetailForAccruals>.ReadResponse(response)
                    : null;
                details = accrualDetails is null ? null : _detailMapper.Map(accrualDetails);
            }
            else
            {
                var response = await _timeOff.GetNewTimeOffRequestDetails(TimeOffRequest.TimeOffRequestId, client.ClientId, client.EmployeeUid ?? 0, _appUtil.AuthorizedAccess?.HasSchedule ?? false);
                details = response.IsSuccessStatusCode
                    ? await ServiceHelper<TimeOffRequestDetails>.ReadResponse(response)
                    : null;
            }

            if (details is null)
            {
                RefreshObj = new RefreshObject { DataRefresh = false, IsNoRecordsTextVisible = true, IsNoDataFound = true };
                return;
            }

            details.BenefitCodeFormatted ??= details.BenefitCode;
            TimeOffRequestDetails = details;
            TimeOffDays = new ObservableCollection<TimeOffRequestDay>((details.Days ?? Array.Empty<TimeOffDay>()).Select(d => new TimeOffRequestDay
            {
                Date = d.Date,
                StartTime = d.StartTime,
                EndTime = d.EndTime,
                Hours = d.Hours,
                Minutes = d.Minutes,
                IsPartial = d.IsPartial,
                HasScheduleOnDay = d.HasScheduleOnDay,
                Schedules = new List<ScheduleInfo>()
            }));
            Note = details.Comments?.Where(c => c.Source != "Reviewer").OrderByDescending(c => c.TimeStamp).FirstOrDefault()?.Comment;
            StatusUpdateDate = FormatStatus(details);
            HasTimeOffDetailsData = true;
            RefreshObj = new RefreshObject { DataRefresh = false, IsNoRecordsTextVisible = false };
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
            RefreshObj = new RefreshObject { DataRefresh = false, IsNoRecordsTextVisible = true };
        }
    }

    /// <summary>
    /// The status line: the status and when it was reached, e.g. "Approved on Mar 04, 2026".
    /// </summary>
    private static string FormatStatus(TimeOffRequestDetails details)
    {
        var key = details.Status switch
        {
            "Approved" => "lblTimeOffRequestApproved",
            "Auto Approved" => "lblTimeOffRequestAutoApproved",
            "Denied" => "lblTimeOffRequestDenied",
            "Auto Denied" => "lblTimeOffRequestAutoDenied",
            "Canceled" => "lblTimeOffRequestCanceled",
            "Pending" => "lblTimeOffRequestPending",
            _ => "lblTimeOffRequestUpdated"
        };
        var date = details.StatusUpdateDate?.ToString("MMM dd, yyyy") ?? string.Empty;
        return string.Format(TextHelper.GetText(key), date);
    }

    [RelayCommand]
    private async Task DeleteTimeOffRequest()
    {
        if (!await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("DeleteTORHeader"), TextHelper.GetText("DeleteTORConfirmation"), TextHelper.GetText("Delete"), TextHelper.GetText("lblNevermind")))
        {
            return;
        }

        try
        {
            var client = _appUtil.SelectedClient;
            HttpResponseMessage response;
            if (_appUtil.HasAccruals && Guid.TryParse(TimeOffRequest.TimeOffRequestId, out var requestGuid))
            {
                response = await _timeOffApim.DeleteTimeOffRequest(requestGuid, (int)RequestFrom.Mobile);
            }
            else
            {
                response = await _timeOff.DeleteTimeOffRequest(client.ClientId, client.EmployeeUid ?? 0, TimeOffRequest.TimeOffRequestId);
            }

            await FinishUpdate(response, "TORDeletedToast");
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
            await _alertsHelper.DisplayAlertAsyncWithResourceKeys("Error", "UnknownError", "AlertOk");
        }
    }

    [RelayCommand]
    private async Task CancelTimeOffRequest()
    {
        if (!await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("CancelTORHeader"), TextHelper.GetText("CancelTORConfirmation"), TextHelper.GetText("lblCancelConfirmation"), TextHelper.GetText("lblNevermind")))
        {
            return;
        }

        try
        {
            var request = new UpdateTimeOffRequestModel
            {
                TimeOffRequestId = Guid.TryParse(TimeOffRequest.TimeOffRequestId, out var requestGuid) ? requestGuid : Guid.Empty,
                Status = "Canceled",
                Comment = TextHelper.GetText("EmployeeCancelDefaultResponse")
            };
            var response = await _timeOff.CancelApprovedTimeOffRequest(request);
            await FinishUpdate(response, "TORCanceledToast");
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
            await _alertsHelper.DisplayAlertAsyncWithResourceKeys("Error", "UnknownError", "AlertOk");
        }
    }

    [RelayCommand]
    private async Task EditTimeOffRequest()
    {
        await Shell.Current.GoToAsync("RequestTimeOff", new Dictionary<string, object>
        {
            { "RequestDetails", TimeOffRequestDetails },
            { "TimeOffRequestId", TimeOffRequest?.TimeOffRequestId }
        });
    }

    private async Task FinishUpdate(HttpResponseMessage response, string toastKey)
    {
        if (!response.IsSuccessStatusCode)
        {
            await _alertsHelper.DisplayAlertAsync(ResourceHelper.GetText("Error"), TextHelper.GetText("RequestError"), ResourceHelper.GetText("AlertOk"));
            return;
        }

        WeakReferenceMessenger.Default.Send(new CalendarDataMessage("RefreshCalendarData"));
        _toastHelper.ShowToast(TextHelper.GetText(toastKey), true);
        await Shell.Current.GoToAsync("..", new Dictionary<string, object> { { "RefreshPage", true } });
    }
}
