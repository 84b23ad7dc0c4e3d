using System.Collections.ObjectModel;
using System.Net;
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.Maui.ApplicationModel;
using DralaVan.Modules.TasksAndNotifications.Helpers;
using DralaVan.Shared;
using DralaVan.Shared.Enums;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Models.ProcessflowWorkflow;
using DralaVan.Shared.Models.TasksAndNotifications;
using DralaVan.Shared.PlatformInterfaces;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Services;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;
using IActivityIndicator = DralaVan.Shared.PlatformInterfaces.IActivityIndicator;

namespace DralaVan.Modules.TasksAndNotifications.ViewModels;

/// <summary>
/// A process-flow task: shows the workflow instance's pending changes and activity feed and sends
/// the approval or denial with optional notes. The task's CorrelationId is the workflow instance.
/// </summary>
[QueryProperty(nameof(EmployeeTask), nameof(EmployeeTask))]
public partial class ProcessFlowViewModel : ViewModelBase
{
    readonly IBrowser _browser;
    readonly IActivityIndicator _activityIndicator;
    readonly IAppUtil _appUtil;
    readonly IAlertsHelper _alertsHelper;
    readonly IToast _toastHelper;
    readonly ILogger _logger;
    readonly IProcessflowWorkflowService _processflowApi;

    [ObservableProperty]
    EmployeeTask _employeeTask;

    [ObservableProperty]
    WorkflowInstanceDetails _flowData;

    [ObservableProperty]
    WorkflowInstanceFeedData _workflowInstanceFeedData;

    [ObservableProperty]
    ObservableCollection<WorkflowInstanceDetailsPendingData> _pendingData = new();

    [ObservableProperty]
    ObservableCollection<WorkflowInstanceFeed> _feed = new();

    [ObservableProperty]
    bool _hasData;

    [ObservableProperty]
    string _notes;

    public ICommand GotoZallariaWebCommand { get; }
    public ICommand ApproveCommand { get; }
    public ICommand DenyCommand { get; }
    public ICommand RetryCommand { get; }

    public ProcessFlowViewModel(IBrowser browser, IActivityIndicator activityIndicator, IAuthenticatedApimClient authenticatedApimClient,
        IAppUtil appUtil, IAlertsHelper alertsHelper, IToast toastHelper, ILogger logger)
    {
        _browser = browser;
        _activityIndicator = activityIndicator;
        _appUtil = appUtil;
        _alertsHelper = alertsHelper;
        _toastHelper = toastHelper;
        _logger = logger;
        _processflowApi = authenticatedApimClient.CreateService<IProcessflowWorkflowService>();
        RefreshObj = new RefreshObject { DataRefresh = false, IsNoRecordsTextVisible = true };

        GotoZallariaWebCommand = new Command(async () => await _browser.OpenAsync(EmployeeTask.EventUrl));
        ApproveCommand = new Command(async () => await Submit(SubmitActionType.Approve));
        DenyCommand = new Command(async () => await Submit(SubmitActionType.Deny));
        RetryCommand = new Command(async () => await LoadFlowData());
    }

    partial void OnEmployeeTaskChanged(EmployeeTask value) => _ = LoadFlowData();

    async Task LoadFlowData()
    {
        if (EmployeeTask == null)
            return;
        try
        {
            HasData = false;
            RefreshObj.DataRefresh = false;
            RefreshObj.IsNoRecordsTextVisible = true;
            var companyId = _appUtil.SelectedClient.CompanyId;
            var response = await _processflowApi.GetInstanceDetails(companyId, EmployeeTask.CorrelationId);
            if (response.StatusCode != HttpStatusCode.OK)
            {
                RefreshObj.DataRefresh = true;
                RefreshObj.IsNoRecordsTextVisible = false;
                return;
            }
            var details = await ServiceHelper<WorkflowInstanceDetails>.ReadResponse(response);
            if (details == null)
            {
                RefreshObj.IsNoDataFound = true;
                return;
            }
            FlowData = details;
            PendingData = new ObservableCollection<WorkflowInstanceDetailsPendingData>(details.PendingData ?? new());

            var feedResponse = await _processflowApi.GetActivityFeeds(companyId, EmployeeTask.CorrelationId);
            if (feedResponse.StatusCode == HttpStatusCode.OK)
            {
                WorkflowInstanceFeedData = await ServiceHelper<WorkflowInstanceFeedData>.ReadResponse(feedResponse);
                Feed = new ObservableCollection<WorkflowInstanceFeed>(WorkflowInstanceFeedData?.Feed ?? new());
            }
            RefreshObj.IsNoRecordsTextVisible = false;
            HasData = true;
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
            RefreshObj.DataRefresh = true;
            RefreshObj.IsNoRecordsTextVisible = false;
        }
    }

    async Task Submit(SubmitActionType action)
    {
        var request = new SubmitWorkflowInstanceActivityRequest { SubmitActionType = action, Notes = Notes };
        await TaskCompletionHelper.SendAsync(() => _processflowApi.SubmitWorkflowInstance(request, EmployeeTask.CorrelationId), $"Tasks: ProcessFlow Task {action} Success",
            _activityIndicator, _toastHelper, _logger, _alertsHelper);
    }
}
