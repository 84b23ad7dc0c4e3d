using System.Net;
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.Maui.ApplicationModel;
using DralaVan.Modules.TasksAndNotifications.Enums;
using DralaVan.Modules.TasksAndNotifications.Helpers;
using DralaVan.Modules.TasksAndNotifications.Models;
using DralaVan.Modules.TasksAndNotifications.Services;
using DralaVan.Shared;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Models.TasksAndNotifications;
using DralaVan.Shared.PlatformInterfaces;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;
using IActivityIndicator = DralaVan.Shared.PlatformInterfaces.IActivityIndicator;

namespace DralaVan.Modules.TasksAndNotifications.ViewModels;

/// <summary>
/// A workflow approval task: shows the checkpoint's pending changes and approvers and sends the
/// approval or denial.
/// </summary>
[QueryProperty(nameof(EmployeeTask), nameof(EmployeeTask))]
public partial class WorkflowViewModel : ViewModelBase
{
    readonly IBrowser _browser;
    readonly IActivityIndicator _activityIndicator;
    readonly IAppUtil _appUtil;
    readonly IAlertsHelper _alertsHelper;
    readonly IToast _toastHelper;
    readonly ILogger _logger;
    readonly ITasksAndNotifications _tasksAndNotificationsApi;

    [ObservableProperty]
    RefreshObject _refreshObj = new RefreshObject { DataRefresh = false, IsNoRecordsTextVisible = true };

    [ObservableProperty]
    EmployeeTask _employeeTask;

    [ObservableProperty]
    CheckpointState _checkpoint;

    [ObservableProperty]
    bool _hasTaskDetails;

    [ObservableProperty]
    string _reason;

    public ICommand GotoZallariaWebCommand { get; }
    public ICommand ApproveCommand { get; }
    public ICommand DenyCommand { get; }
    public ICommand RetryCommand { get; }

    public WorkflowViewModel(IBrowser browser, IActivityIndicator activityIndicator, IMobileAuthHcmClient mobileAuthHcmClient,
        IAppUtil appUtil, IAlertsHelper alertsHelper, IToast toastHelper, ILogger logger)
    {
        _browser = browser;
        _activityIndicator = activityIndicator;
        _appUtil = appUtil;
        _alertsHelper = alertsHelper;
        _toastHelper = toastHelper;
        _logger = logger;
        _tasksAndNotificationsApi = mobileAuthHcmClient.CreateService<ITasksAndNotifications>();

        GotoZallariaWebCommand = new Command(async () => await _browser.OpenAsync(EmployeeTask.EventUrl));
        ApproveCommand = new Command(async () => await SubmitAction(TaskAction.Approved));
        DenyCommand = new Command(async () => await SubmitAction(TaskAction.Denied));
        RetryCommand = new Command(async () => await LoadTaskDetails());
    }

    partial void OnEmployeeTaskChanged(EmployeeTask value) => _ = LoadTaskDetails();

    async Task LoadTaskDetails()
    {
        if (EmployeeTask == null)
            return;
        try
        {
            HasTaskDetails = false;
            RefreshObj.DataRefresh = false;
            RefreshObj.IsNoRecordsTextVisible = true;
            var response = await _tasksAndNotificationsApi.GetTaskDetails(_appUtil.SelectedClient.CompanyId, _appUtil.SelectedClient.ClientId,
                _appUtil.SelectedClient.EmployeeUid.Value, EmployeeTask.Id, EmployeeTask.TaskType);
            if (response.StatusCode != HttpStatusCode.OK)
            {
                RefreshObj.DataRefresh = true;
                RefreshObj.IsNoRecordsTextVisible = false;
                return;
            }
            var taskDetails = await ServiceHelper<TaskDetails>.ReadResponse(response);
            if (taskDetails?.WorkflowDetails == null)
            {
                RefreshObj.IsNoDataFound = true;
                return;
            }
            RefreshObj.IsNoRecordsTextVisible = false;
            Checkpoint = taskDetails.WorkflowDetails;
            HasTaskDetails = true;
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
            RefreshObj.DataRefresh = true;
            RefreshObj.IsNoRecordsTextVisible = false;
        }
    }

    async Task SubmitAction(TaskAction action)
    {
        var taskActionBody = new TaskActionBody
        {
            TaskType = EmployeeTask.TaskType,
            TaskAction = action,
            TaskCompleted = true,
            WorkflowAction = new CheckpointInstanceAction
            {
                ApprovalRequestToken = Checkpoint.ApprovalRequestToken,
                Reason = Reason
            }
        };
        await TaskCompletionHelper.SendAsync(() => _tasksAndNotificationsApi.CompleteTask(_appUtil.SelectedClient.CompanyId, _appUtil.SelectedClient.ClientId,
            _appUtil.SelectedClient.EmployeeUid.Value, EmployeeTask.Id, EmployeeTask.TaskType, taskActionBody), $"Tasks: Workflow Task {action} Success",
            _activityIndicator, _toastHelper, _logger, _alertsHelper);
    }
}
