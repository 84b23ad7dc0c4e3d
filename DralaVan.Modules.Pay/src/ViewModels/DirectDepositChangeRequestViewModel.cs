/*
 * Backs the page that shows a pending direct deposit change request and lets the user cancel it.
 * Shell navigation calls ApplyQueryAttributes, which stores the deposit record and flags from the
 * query and then loads the request state; the loaded values drive the bindable properties. The
 * deposit record and HasNewProcess must be set before loading, because both service calls use the
 * record's CheckpointInstanceUid and choose "ProcessFlow" or "Checkpoint" from HasNewProcess. A
 * successful cancel trims the navigation stack, goes back, and shows a toast.
 */
using System.Diagnostics.CodeAnalysis;
using System.Net.Http;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.ApplicationModel;
using DralaVan.Modules.Pay.Helpers;
using DralaVan.Modules.Pay.Models;
using DralaVan.Modules.Pay.Views;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Interfaces;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Models;
using DralaVan.Shared.PlatformInterfaces;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;
using DralaVan.Modules.Pay.Services;
using IActivityIndicator = DralaVan.Shared.PlatformInterfaces.IActivityIndicator;

namespace DralaVan.Modules.Pay.ViewModels;

public partial class DirectDepositChangeRequestViewModel : ViewModelBase, ITapLock, IQueryAttributable
{
    #region Private Members

    private readonly IActivityIndicator _activityIndicator;
    private readonly IAuthenticatedApimClient _mobileAuthApimClient;
    private readonly IAlertsHelper _alertsHelper;
    private readonly IAppUtil _appUtil;
    private readonly ILogger _logger;
    private readonly IBrowser _browser;
    private readonly IToast _toastHelper;
    private readonly IDeviceInfoHelper _deviceInfo;
    private IPay? _payAndTaxesService;
    /// <summary>
    /// Set from the "RequestUnableToEdit" query key; OkRequest uses it to choose between popping
    /// two pages or calling GoBack.
    /// </summary>
    private bool fromRequestUnableToEdit;

    #endregion
    
    #region Bindable Members

    /// <summary>
    /// NotifyCanExecuteChangedFor re-evaluates CancelChangeRequestCommand whenever this is set,
    /// including when it is set from the query.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(CancelChangeRequestCommand))]
    private bool hasDDReadWrite;

    [ObservableProperty]
    private Guid _checkpointInstanceUid;
    
    /// <summary>
    /// Tracks the main request area: DataRefresh is set on a failed or throwing request, and
    /// IsNoDataFound is set when a successful response has no body.
    /// </summary>
    [ObservableProperty]
    RefreshObject _refreshObj;

    [ObservableProperty]
    RefreshObject _workflowRefreshObj;

    [ObservableProperty]
    private bool _hasUpdateRequestDetails;

    [ObservableProperty]
    private WorkflowChangeRequestModel? _updateRequestDetails;

    [ObservableProperty]
    private string? _approverStatus;

    /// <summary>
    /// Comes from the "DirectDeposit" query key and may be null, in which case a null instance uid
    /// is passed to both service calls.
    /// </summary>
    private DirectDeposit? _directDepositDetails;
    
    [ObservableProperty]
    private bool _hasNewProcess;

    [ObservableProperty]
    private List<ChangedField>? _pendingRequestDetails;
    
    [ObservableProperty]
    private string? _taxType;

    [ObservableProperty]
    private string? _employeeName;

    [ObservableProperty]
    private EmployeeTax? _employeeTaxDetail;

    /// <summary>
    /// True when the current step has no approvers, whether the list is null or empty.
    /// </summary>
    [ObservableProperty]
    private bool _isWorkflowInProgress;

    public TapLockVars TapLockVars { get; set; }

    #endregion

    /// <summary>
    /// Both refresh objects start with DataRefresh false and the no-records text visible. The
    /// service client is created once, with device info sent under the "MobileAuditInfo" default
    /// header.
    /// </summary>
    public DirectDepositChangeRequestViewModel(IAppUtil appUtil, IAlertsHelper alertsHelper, IAuthenticatedApimClient mobileAuthApimclient, ILogger logger, IBrowser browser, IToast toastHelper, IActivityIndicator activityIndicator, IDeviceInfoHelper deviceInfo)
    {
        _activityIndicator = activityIndicator;
        _deviceInfo = deviceInfo;
        _appUtil = appUtil;
        _alertsHelper = alertsHelper;
        _mobileAuthApimClient = mobileAuthApimclient;
        _logger = logger;
        RefreshObj = new RefreshObject() { DataRefresh = false, IsNoRecordsTextVisible = true };
        WorkflowRefreshObj = new RefreshObject() { DataRefresh = false, IsNoRecordsTextVisible = true };
        _browser = browser;
        _toastHelper = toastHelper;
        _payAndTaxesService = _mobileAuthApimClient.CreateServiceWithDefaultHeaders<IPay>("MobileAuditInfo", _deviceInfo.GetDeviceInfo());
    }
    private async Task LoadData()
    {
        try
        {
            // Cleared before the fetch so details from an earlier load stay hidden until the new
            // result arrives.
            HasUpdateRequestDetails = false;
            await UpdateRequestDetailsData();
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
        }
    }

    [RelayCommand]
    private async Task OkRequest()
    {
        if (fromRequestUnableToEdit)
        {
            // Pops two pages when the page was reached from the unable-to-edit path, instead of
            // the single step back.
            await Shell.Current.GoToAsync("../../");
        }
        else
        {
            await GoBack();
        }
    }

    [RelayCommand]
    private async Task Retry()
    {
        await LoadData();
    }

    private async Task UpdateRequestDetailsData()
    {
        try
        {
            // Must match the base used by CancelChangeRequest so that both calls address the same
            // workflow kind.
            string checkPointViewBase = HasNewProcess ? "ProcessFlow" : "Checkpoint";
            HttpResponseMessage checkpointStateResponse = await _payAndTaxesService.GetDirectDepositCheckpointState(
                checkPointViewBase,
                _appUtil.SelectedClient.ClientId,
                _appUtil.SelectedClient.EmployeeUid,
                _directDepositDetails?.CheckpointInstanceUid);
            if (checkpointStateResponse.IsSuccessStatusCode)
            {
                 var changedFieldsStateResult =
                     await ServiceHelper<WorkflowChangeRequestModel>.ReadResponse(checkpointStateResponse);
                 if (changedFieldsStateResult != null)
                 {
                     UpdateRequestDetails = changedFieldsStateResult;
                     EmployeeName = changedFieldsStateResult.EmployeeFullName;
                     PendingRequestDetails = changedFieldsStateResult.ChangedFields;
                     // Only the first approver is shown; for example, approvers ["A","B"] give the
                     // status text followed by "(A)". With no approvers, the parentheses are
                     // empty.
                     ApproverStatus = changedFieldsStateResult.CurrentStepApprovers?.FirstOrDefault();
                     ApproverStatus = TextHelper.GetText("WaitingApprovalStatus") + "(" + ApproverStatus + ")";
                     // For example, a null approvers list gives true, [] gives true, and ["A"]
                     // gives false.
                     IsWorkflowInProgress = changedFieldsStateResult.CurrentStepApprovers != null
                         ? !changedFieldsStateResult.CurrentStepApprovers.Any() 
                         : true;
                     HasUpdateRequestDetails = true;
                 }
                 else
                 {
                     HasUpdateRequestDetails = false;
                     RefreshObj.IsNoDataFound = true;
                     RefreshObj.IsNoRecordsTextVisible = true;
                 }
            }
            else
            {
                // A non-success status turns on the retry view and hides the no-records text.
                HasUpdateRequestDetails = false;
                RefreshObj.DataRefresh = true;
                RefreshObj.IsNoRecordsTextVisible = false;
            }
            
            // Runs after both the success and non-success paths, so the workflow area shows its
            // no-data text whenever the flag is true.
            if(IsWorkflowInProgress)
            {
                WorkflowRefreshObj.IsNoDataFound = true;
                WorkflowRefreshObj.IsNoRecordsTextVisible = true;
            }
        }
        catch (Exception ex)
        {
            HasUpdateRequestDetails = false;
            RefreshObj.DataRefresh = true;
            RefreshObj.IsNoRecordsTextVisible = false;
            _logger.ReportException(ex);
        }
    }

    /// <summary>
    /// Returns void because the interface method does; the load starts here on each navigation.
    /// Missing keys fall back to null or false, and the bool keys are cast directly, so their
    /// values must be bools.
    /// </summary>
    public async void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        _directDepositDetails = query.ContainsKey("DirectDeposit") ? query["DirectDeposit"] as DirectDeposit : null;
        HasNewProcess = query.ContainsKey("HasNewProcess") ? (bool)query["HasNewProcess"] : false;
        fromRequestUnableToEdit = query.ContainsKey("RequestUnableToEdit") ? (bool)query["RequestUnableToEdit"] : false;
        HasDDReadWrite = query.ContainsKey("hasDDReadWrite") ? (bool)query["hasDDReadWrite"] : false;
        await LoadData();
    }
    
    
    /// <summary>
    /// Enabled only while HasDDReadWrite is true.
    /// </summary>
    [RelayCommand(CanExecute = nameof(HasDDReadWrite))]
    private async Task CancelChangeRequest()
    {
        try
        {
            // A second tap is ignored while the lock is held.
            if (!this.AcquireTapLock())
                return;
            _activityIndicator.ShowActivityIndicator();
            var checkpointType = HasNewProcess ? "ProcessFlow" : "Checkpoint";
            var payload = new CancelChangeRequestPayload()
            {
                Notes = string.Empty
            };
            var requestResponse = await _payAndTaxesService.CancelDirectDepositPendingRequest(checkpointType, _appUtil.SelectedClient.ClientId, _appUtil.SelectedClient.EmployeeUid, _directDepositDetails?.CheckpointInstanceUid, payload);
            if (requestResponse.IsSuccessStatusCode)
            {
                // On success, CancelPendingChangeRequest hides the indicator after navigation has
                // finished, so the return skips the hide below.
                CancelPendingChangeRequest();
                return;
            }
            _activityIndicator.HideActivityIndicator();
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
            _activityIndicator.HideActivityIndicator();
        }
    }
    
    /// <summary>
    /// Not awaited by its caller. It removes the stacked pages, navigates back and refreshes, and
    /// only then hides the indicator, shows the toast and logs the event.
    /// </summary>
    private async void CancelPendingChangeRequest()
    {
        RemovePageFromNavigation(typeof(DirectDepositView));
        await GoBackAndRefresh();
        _activityIndicator.HideActivityIndicator();
        _toastHelper.ShowToast(TextHelper.GetText("DirectDepositChangeRequestDeleted"), true);
        _logger.TrackEvent("Direct Deposit - User clicked on Cancel Change Request");
    }
    
    /// <summary>
    /// Walks the stack from the top down. It keeps every page of the same type as the top page,
    /// stops at the first page of the target type (which is kept), and removes every page in
    /// between. For example, [Home, DirectDepositView, X, ThisPage] becomes [Home,
    /// DirectDepositView, ThisPage].
    /// </summary>
    private static void RemovePageFromNavigation(Type targetNavigation)
    {
        var item = Shell.Current.Navigation.NavigationStack.LastOrDefault();
        foreach (var page in Shell.Current.Navigation.NavigationStack.Reverse())
        {
            if (page.GetType() == targetNavigation)
                break;
            if (page.GetType() == item?.GetType())
                continue;
            
            Shell.Current.Navigation.RemovePage(page);
        }
    }
}
