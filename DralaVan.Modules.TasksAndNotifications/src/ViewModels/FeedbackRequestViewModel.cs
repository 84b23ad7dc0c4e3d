using System.Net;
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.Maui.ApplicationModel;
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
/// A feedback request task: loads the request's details and sends the employee's answer.
/// </summary>
[QueryProperty(nameof(EmployeeTask), nameof(EmployeeTask))]
public partial class FeedbackRequestViewModel : ViewModelBase
{
    const int MaxFeedbackLength = 1000;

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
    FeedbackDetails _feedbackDetails;

    [ObservableProperty]
    bool _hasTaskDetails;

    [ObservableProperty]
    string _feedbackForText;

    [ObservableProperty]
    string _textCounter;

    public ICommand GotoZallariaWebCommand { get; }
    public ICommand EditorTextChangedCommand { get; }
    public ICommand SubmitFeedbackCommand { get; }
    public ICommand RetryCommand { get; }

    public FeedbackRequestViewModel(IBrowser browser, IActivityIndicator activityIndicator, IMobileAuthHcmClient mobileAuthHcmClient,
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
        EditorTextChangedCommand = new Command(UpdateTextCounter);
        SubmitFeedbackCommand = new Command(SubmitFeedback);
        RetryCommand = new Command(async () => await InitializeAsync());
        UpdateTextCounter();
    }

    partial void OnEmployeeTaskChanged(EmployeeTask value) => _ = InitializeAsync();

    public async Task InitializeAsync()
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
            if (taskDetails?.FeedbackDetails == null)
            {
                RefreshObj.IsNoDataFound = true;
                return;
            }
            RefreshObj.IsNoRecordsTextVisible = false;
            FeedbackDetails = taskDetails.FeedbackDetails;
            FeedbackForText = $"{TextHelper.GetText("FeedbackFor")} {FeedbackDetails.SubjectFullName}";
            UpdateTextCounter();
            HasTaskDetails = true;
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
            RefreshObj.DataRefresh = true;
            RefreshObj.IsNoRecordsTextVisible = false;
        }
    }

    void UpdateTextCounter()
    {
        TextCounter = $"{FeedbackDetails?.Response?.Length ?? 0}/{MaxFeedbackLength}";
    }

    async void SubmitFeedback()
    {
        var taskActionBody = new TaskActionBody
        {
            TaskType = EmployeeTask.TaskType,
            TaskAction = Enums.TaskAction.Approved,
            TaskCompleted = true,
            FeedbackResponse = new RegisterResponderFeedback
            {
                TaskId = EmployeeTask.Id,
                FeedbackDistributionId = FeedbackDetails.FeedbackDistributionUid,
                FeedbackResponseUid = FeedbackDetails.FeedbackResponseUid,
                FeedbackQuestionUid = FeedbackDetails.FeedbackQuestionUid,
                Response = FeedbackDetails.Response
            }
        };
        await TaskCompletionHelper.SendAsync(() => _tasksAndNotificationsApi.CompleteTask(_appUtil.SelectedClient.CompanyId, _appUtil.SelectedClient.ClientId,
            _appUtil.SelectedClient.EmployeeUid.Value, EmployeeTask.Id, EmployeeTask.TaskType, taskActionBody), "Tasks: Feedback Request Task Success",
            _activityIndicator, _toastHelper, _logger, _alertsHelper);
    }
}
