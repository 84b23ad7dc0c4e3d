using System.Collections.ObjectModel;
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using DralaVan.Modules.TasksAndNotifications.Messages;
using DralaVan.Modules.TasksAndNotifications.Models;
using DralaVan.Modules.TasksAndNotifications.Services;
using DralaVan.Shared;
using DralaVan.Shared.Enums;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Models.TasksAndNotifications;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;

namespace DralaVan.Modules.TasksAndNotifications.ViewModels;

/// <summary>
/// The Tasks and Notifications tabs: each list loads page by page and a tapped item opens the
/// screen of its kind.
/// </summary>
public partial class TasksAndNotificationsViewModel : ViewModelBase
{
    readonly IAppUtil _appUtil;
    readonly IAlertsHelper _alertsHelper;
    readonly ILogger _logger;
    readonly ITasksAndNotifications _tasksAndNotificationsApi;

    int _tasksPage = 1;
    int _notificationsPage = 1;
    bool _allTasksLoaded;
    bool _allNotificationsLoaded;

    [ObservableProperty]
    bool _isNotificationsShowing;

    [ObservableProperty]
    bool _hasTasks;

    [ObservableProperty]
    bool _hasNotifications;

    [ObservableProperty]
    bool _isRefreshingTasks;

    [ObservableProperty]
    bool _isRefreshingNotifications;

    [ObservableProperty]
    RefreshObject _tasksRefreshObj = new RefreshObject { DataRefresh = false, IsNoRecordsTextVisible = true };

    [ObservableProperty]
    RefreshObject _notificationsRefreshObj = new RefreshObject { DataRefresh = false, IsNoRecordsTextVisible = true };

    [ObservableProperty]
    ObservableCollection<EmployeeTask> _tasksList = new();

    [ObservableProperty]
    ObservableCollection<EmployeeNotification> _notificationsList = new();

    public object ItemToScrollTo { get; set; }

    public ICommand SwapTabsCommand { get; }
    public ICommand RefreshTasksCommand { get; }
    public ICommand RefreshNotificationsCommand { get; }
    public ICommand TaskDetailsCommand { get; }
    public ICommand NotificationDetailsCommand { get; }

    public TasksAndNotificationsViewModel(IMobileAuthHcmClient mobileAuthHcmClient, IAppUtil appUtil, IAlertsHelper alertsHelper, ILogger logger)
    {
        _appUtil = appUtil;
        _alertsHelper = alertsHelper;
        _logger = logger;
        _tasksAndNotificationsApi = mobileAuthHcmClient.CreateService<ITasksAndNotifications>();

        SwapTabsCommand = new Command<string>(tab => IsNotificationsShowing = tab == "Notifications");
        RefreshTasksCommand = new Command(async () => await LoadTasks());
        RefreshNotificationsCommand = new Command(async () => await LoadNotifications());
        TaskDetailsCommand = new Command<EmployeeTask>(async task => await OpenTask(task));
        NotificationDetailsCommand = new Command<EmployeeNotification>(async notification => await OpenNotification(notification));

        _ = LoadTasks();
        _ = LoadNotifications();
    }

    /// <summary>
    /// A page returning with RefreshTasks (a task was completed) reloads the task list.
    /// </summary>
    public override void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        base.ApplyQueryAttributes(query);
        if (query != null && query.TryGetValue("RefreshTasks", out var refresh) && refresh is true)
        {
            query.Remove("RefreshTasks");
            _ = LoadTasks();
        }
    }

    async Task LoadTasks()
    {
        _tasksPage = 1;
        _allTasksLoaded = false;
        IsRefreshingTasks = true;
        TasksRefreshObj.DataRefresh = false;
        TasksRefreshObj.IsNoRecordsTextVisible = true;
        try
        {
            var tasks = await _tasksAndNotificationsApi.GetEmployeeTasksAsync(_appUtil.SelectedClient.ClientId, _appUtil.SelectedClient.EmployeeUid.Value, _tasksPage) ?? new List<EmployeeTask>();
            TasksList = new ObservableCollection<EmployeeTask>(tasks);
            _allTasksLoaded = tasks.Count == 0;
            HasTasks = TasksList.Count > 0;
            TasksRefreshObj.IsNoDataFound = !HasTasks;
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
            HasTasks = false;
            TasksRefreshObj.IsNoRecordsTextVisible = false;
            TasksRefreshObj.DataRefresh = true;
        }
        finally
        {
            IsRefreshingTasks = false;
        }
    }

    /// <summary>
    /// Appends the next page of tasks; called when the end of the list comes into view.
    /// </summary>
    public async Task LoadNextTasksPage()
    {
        if (_allTasksLoaded || IsRefreshingTasks || TasksList.Count == 0)
            return;
        try
        {
            var tasks = await _tasksAndNotificationsApi.GetEmployeeTasksAsync(_appUtil.SelectedClient.ClientId, _appUtil.SelectedClient.EmployeeUid.Value, _tasksPage + 1);
            if (tasks == null || tasks.Count == 0)
            {
                _allTasksLoaded = true;
                return;
            }
            _tasksPage++;
            ItemToScrollTo = TasksList.Last();
            foreach (var task in tasks)
                TasksList.Add(task);
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
        }
    }

    async Task LoadNotifications()
    {
        _notificationsPage = 1;
        _allNotificationsLoaded = false;
        IsRefreshingNotifications = true;
        NotificationsRefreshObj.DataRefresh = false;
        NotificationsRefreshObj.IsNoRecordsTextVisible = true;
        try
        {
            var notifications = await _tasksAndNotificationsApi.GetEmployeeNotificationsAsync(_appUtil.SelectedClient.ClientId, _appUtil.SelectedClient.EmployeeUid.Value, _notificationsPage) ?? new List<EmployeeNotification>();
            NotificationsList = new ObservableCollection<EmployeeNotification>(notifications);
            _allNotificationsLoaded = notifications.Count == 0;
            HasNotifications = NotificationsList.Count > 0;
            NotificationsRefreshObj.IsNoDataFound = !HasNotifications;
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
            HasNotifications = false;
            NotificationsRefreshObj.IsNoRecordsTextVisible = false;
            NotificationsRefreshObj.DataRefresh = true;
        }
        finally
        {
            IsRefreshingNotifications = false;
        }
    }

    /// <summary>
    /// Appends the next page of notifications; called when the end of the list comes into view.
    /// </summary>
    public async Task LoadNextNotificationsPage()
    {
        if (_allNotificationsLoaded || IsRefreshingNotifications || NotificationsList.Count == 0)
            return;
        try
        {
            var notifications = await _tasksAndNotificationsApi.GetEmployeeNotificationsAsync(_appUtil.SelectedClient.ClientId, _appUtil.SelectedClient.EmployeeUid.Value, _notificationsPage + 1);
            if (notifications == null || notifications.Count == 0)
            {
                _allNotificationsLoaded = true;
                return;
            }
            _notificationsPage++;
            ItemToScrollTo = NotificationsList.Last();
            foreach (var notification in notifications)
                NotificationsList.Add(notification);
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
        }
    }

    /// <summary>
    /// Opens the screen that the task's template type names, passing the task.
    /// </summary>
    async Task OpenTask(EmployeeTask task)
    {
        if (task == null)
            return;
        var route = task.TemplateType switch
        {
            TaskTemplateType.Feedback => "FeedbackRequest",
            TaskTemplateType.Workflow => "Workflow",
            TaskTemplateType.GotoWeb => "GoToWeb",
            TaskTemplateType.Acknowledge => "AcknowledgeOrSign",
            TaskTemplateType.ProcessFlow => "ProcessFlow",
            _ => "NoDetails"
        };
        await Shell.Current.GoToAsync(route, new Dictionary<string, object> { { "EmployeeTask", task } });
    }

    async Task OpenNotification(EmployeeNotification notification)
    {
        if (notification == null)
            return;
        await Shell.Current.GoToAsync("NotificationDetails", new Dictionary<string, object> { { "EmployeeNotification", notification } });
    }

    public async Task HandleGoToTask(NavigationInfo info)
    {
        var task = TasksList.FirstOrDefault(t => t.Id == info.Id || t.CorrelationId == info.Id);
        await OpenTask(task);
    }

    public async Task HandleGoToNotification(NavigationInfo info)
    {
        var notification = NotificationsList.FirstOrDefault(n => n.Id == info.Id);
        await OpenNotification(notification);
    }
}
