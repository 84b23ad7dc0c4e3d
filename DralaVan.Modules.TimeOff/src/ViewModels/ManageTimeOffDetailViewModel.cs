using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using DralaVan.Modules.TimeOff.Enums;
using DralaVan.Modules.TimeOff.Helpers;
using DralaVan.Modules.TimeOff.Messages;
using DralaVan.Modules.TimeOff.Models;
using DralaVan.Modules.TimeOff.Services;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Interfaces;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Models.TimeOff;
using DralaVan.Shared.PlatformInterfaces;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;

namespace DralaVan.Modules.TimeOff.ViewModels;

/// <summary>
/// A request the manager reviews: its details, the employee's note, acknowledgements the policy
/// asks for, overlapping time off; approve or deny with a note.
/// </summary>
[QueryProperty(nameof(TimeOffRequest), nameof(TimeOffRequest))]
public partial class ManageTimeOffDetailViewModel : ViewModelBase
{
    private readonly ITimeOff _timeOff;
    private readonly IAppUtil _appUtil;
    private readonly ILogger _logger;
    private readonly IAlertsHelper _alertsHelper;
    private readonly IToast _toastHelper;
    private readonly IMapper<AcknowledgmentDetails, TimeOffAcknowledgement> _acknowledgmentMapper;

    [ObservableProperty] private ManageTimeOffRequest _timeOffRequest;
    [ObservableProperty] private TimeOffRequestDetails _manageTimeOffRequestDetails;
    [ObservableProperty] private bool _hasManageTimeOffDetailsData;
    [ObservableProperty] private RefreshObject _refreshObj = new RefreshObject { DataRefresh = true, IsNoRecordsTextVisible = false };
    [ObservableProperty] private bool _hasAccruals;
    [ObservableProperty] private ObservableCollection<TimeOffComment> _comments = new();
    [ObservableProperty] private string _placeholder = TextHelper.GetText("lblNotePlaceholderForManager");
    [ObservableProperty] private string _note;
    [ObservableProperty] private List<TimeOffAcknowledgement> _acknowledgement = new();
    [ObservableProperty] private bool _isAcknowledgeRequired;
    [ObservableProperty] private bool _isApproveEnabled = true;
    [ObservableProperty] private bool _hasScheduleClash;
    [ObservableProperty] private bool _hasOverlappingTimeOff;
    [ObservableProperty] private string _overlapText;
    [ObservableProperty] private bool _hasMultipleDates;
    [ObservableProperty] private string _statusUpdateDate;
    [ObservableProperty] private bool _hasSchedulePriv;

    public ManageTimeOffDetailViewModel(
        IAuthenticatedApimClient authenticatedApimClient,
        IAppUtil appUtil,
        ILogger logger,
        IAlertsHelper alertsHelper,
        IToast toastHelper,
        IMapper<AcknowledgmentDetails, TimeOffAcknowledgement> acknowledgmentMapper)
    {
        _timeOff = authenticatedApimClient.CreateService<ITimeOff>();
        _appUtil = appUtil;
        _logger = logger;
        _alertsHelper = alertsHelper;
        _toastHelper = toastHelper;
        _acknowledgmentMapper = acknowledgmentMapper;
    }

    partial void OnTimeOffRequestChanged(ManageTimeOffRequest value)
    {
        _ = LoadDetailsAsync();
    }

    public async Task LoadDetailsAsync()
    {
        if (TimeOffRequest is null)
        {
            return;
        }

        HasManageTimeOffDetailsData = false;
        RefreshObj = new RefreshObject { DataRefresh = true, IsNoRecordsTextVisible = false };
        try
        {
            HasAccruals = _appUtil.HasAccruals;
            HasSchedulePriv = _appUtil.AuthorizedAccess?.HasSchedule ?? false;
            _appUtil.SelectedManageTimeOffRequest = TimeOffRequest;
            _appUtil.SelectedManageTimeOffRequestOldStatus = TimeOffRequest.StatusCode;

            var details = await _timeOff.GetNewManageTimeOffRequestDetails(new TimeOffRequestParams
            {
                TimeOffRequestId = TimeOffRequest.TimeOffRequestId,
                EmployeeId = TimeOffRequest.EmployeeId,
                BenefitCode = TimeOffRequest.BenefitCode,
                BenefitId = TimeOffRequest.BenefitId,
                Status = TimeOffRequest.StatusCode,
                IsNewAccrualsUser = HasAccruals,
                HasSchedule = HasSchedulePriv
            });
            if (details is null)
            {
                RefreshObj = new RefreshObject { DataRefresh = false, IsNoRecordsTextVisible = true, IsNoDataFound = true };
                return;
            }

            details.BenefitCodeFormatted ??= details.BenefitCode;
            ManageTimeOffRequestDetails = details;
            Comments = new ObservableCollection<TimeOffComment>(details.Comments?.OrderBy(c => c.TimeStamp) ?? Enumerable.Empty<TimeOffComment>());
            HasScheduleClash = details.IsScheduleClashing;
            HasMultipleDates = details.Days?.Length > 1;
            var overlapCount = details.Overlaps?.Sum(o => o.Count) ?? 0;
            HasOverlappingTimeOff = overlapCount > 0;
            OverlapText = overlapCount == 1
                ? string.Format(TextHelper.GetText("lblSingleOverlappingTimeOff"), overlapCount)
                : string.Format(TextHelper.GetText(HasMultipleDates ? "lblMultipleOverlappingTimeOffs" : "lblSingleOverlappingTimeOffs"), overlapCount);
            StatusUpdateDate = details.StatusUpdateDate?.ToString("MMM dd, yyyy");
            await LoadAcknowledgementsAsync();
            HasManageTimeOffDetailsData = true;
            RefreshObj = new RefreshObject { DataRefresh = false, IsNoRecordsTextVisible = false };
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
            RefreshObj = new RefreshObject { DataRefresh = false, IsNoRecordsTextVisible = true };
        }
    }

    /// <summary>
    /// Acknowledgements the policy asks the manager to confirm; approving waits until each is
    /// checked.
    /// </summary>
    private async Task LoadAcknowledgementsAsync()
    {
        var response = await _timeOff.GetAcknowledgementMessage(TimeOffRequest.TimeOffRequestId.ToString());
        var details = response.IsSuccessStatusCode
            ? await ServiceHelper<List<AcknowledgmentDetails>>.ReadResponse(response)
            : null;
        Acknowledgement = (details ?? new List<AcknowledgmentDetails>()).Select(a => _acknowledgmentMapper.Map(a)).ToList();
        foreach (var acknowledgement in Acknowledgement)
        {
            acknowledgement.PropertyChanged += (sender, e) => UpdateApproveEnabled();
        }

        IsAcknowledgeRequired = Acknowledgement.Any();
        UpdateApproveEnabled();
    }

    private void UpdateApproveEnabled()
    {
        IsApproveEnabled = Acknowledgement.All(a => a.IsAcknowledged);
    }

    /// <summary>
    /// action is the new status: "Approved" or "Denied". Without a note the default response for
    /// that action is sent.
    /// </summary>
    [RelayCommand]
    private async Task UpdateManageTimeOffRequest(string action)
    {
        var approving = action == TimeOffRequestStatusType.Approved.ToString();
        var verb = approving ? TextHelper.GetText("Approved") : TextHelper.GetText("lblDeny");
        if (!await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("tbManageTimeOff"),
                string.Format(TextHelper.GetText("AlertManageTimeOffRequestUpdate"), verb.ToLowerInvariant()),
                ResourceHelper.GetText("AlertOk"), TextHelper.GetText("lblNevermind")))
        {
            return;
        }

        try
        {
            var comment = string.IsNullOrWhiteSpace(Note) && !approving
                ? TextHelper.GetText("DefaultDenialResponse")
                : Note;
            HttpResponseMessage response;
            if (HasAccruals)
            {
                var status = approving ? TimeOffRequestStatusType.Approved : TimeOffRequestStatusType.Denied;
                response = await _timeOff.UpdateTimeOffRequest(TimeOffRequest.TimeOffRequestId, new UpdateTimeOffRequest
                {
                    TimeOffRequestId = TimeOffRequest.TimeOffRequestId,
                    Status = (int)status,
                    Comment = comment,
                    UpdatedFrom = (int)RequestFrom.Mobile
                });
            }
            else
            {
                response = await _timeOff.UpdateManageTimeOffRequestStatus(new UpdateTimeOffRequestModel
                {
                    TimeOffRequestId = TimeOffRequest.TimeOffRequestId,
                    Status = action,
                    Comment = comment
                });
            }

            if (!response.IsSuccessStatusCode)
            {
                await _alertsHelper.DisplayAlertAsync(ResourceHelper.GetText("Error"), TextHelper.GetText("RequestError"), ResourceHelper.GetText("AlertOk"));
                return;
            }

            TimeOffRequest.StatusCode = action;
            WeakReferenceMessenger.Default.Send(new CancelTimeOffRequest(TimeOffRequest));
            _toastHelper.ShowToast(TextHelper.GetText(approving ? "lblTimeOffApproved" : "lblTimeOffDenied"), true);
            await Shell.Current.GoToAsync("..", new Dictionary<string, object>
            {
                { "RefreshData", true },
                { "IsNavigationBack", true }
            });
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
            await _alertsHelper.DisplayAlertAsyncWithResourceKeys("Error", "UnknownError", "AlertOk");
        }
    }

    [RelayCommand]
    private async Task NavigateToOverlap()
    {
        await Shell.Current.GoToAsync("OverlappingTimeOffView", new Dictionary<string, object>
        {
            { "TimeOffRequest", ManageTimeOffRequestDetails },
            { "OverlapText", OverlapText }
        });
    }
}
