/*
 * View model for a task page that lets the employee open the task's event address in a browser or
 * mark the task complete. Shell navigation supplies the task, and the constructor builds the task
 * service from the authenticated client and wires both commands. Marking complete sends an
 * approved, completed action for the selected client and employee. A 200 response shows a toast
 * and navigates back with a refresh flag, while any other outcome shows an alert.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using DralaVan.Modules.TasksAndNotifications.Helpers;
using DralaVan.Modules.TasksAndNotifications.Models;
using DralaVan.Modules.TasksAndNotifications.Services;
using DralaVan.Shared;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Models.TasksAndNotifications;
using DralaVan.Shared.PlatformInterfaces;
using IActivityIndicator = DralaVan.Shared.PlatformInterfaces.IActivityIndicator;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows.Input;

namespace DralaVan.Modules.TasksAndNotifications.ViewModels
{
    [QueryProperty(nameof(EmployeeTask), nameof(EmployeeTask))]
    public partial class NoDetailsViewModel : ViewModelBase
    {
        private readonly ILogger _logger;
        private readonly IBrowser _browser;
        private readonly IActivityIndicator _activityIndicator;
        private readonly IMobileAuthHcmClient _mobileAuthHcmClient;
        private readonly IAppUtil _appUtil;
        private readonly IAlertsHelper _alertsHelper;
        private readonly IToast _toastHelper;
        private readonly ITasksAndNotifications _tasksAndNotificationsApi;

        /// <summary>
        /// Filled by Shell navigation through the QueryProperty with the same key, and both
        /// commands read it, so it must be set before either command runs.
        /// </summary>
        [ObservableProperty]
        private EmployeeTask _employeeTask;

        public ICommand GotoZallariaWebCommand { get; set; }
        public ICommand MarkCompleteCommand { get; set; }

        public NoDetailsViewModel(IBrowser browser,
                                  IActivityIndicator activityIndicator,
                                  IMobileAuthHcmClient mobileAuthHcmClient,
                                  IAppUtil appUtil,
                                  IAlertsHelper alertsHelper,
                                  IToast toastHelper,
                                  ILogger logger)
        {
            _browser = browser;
            _activityIndicator = activityIndicator;
            _mobileAuthHcmClient = mobileAuthHcmClient;
            _appUtil = appUtil;
            _alertsHelper = alertsHelper;
            _toastHelper = toastHelper;
            _logger = logger;

            // The service is created once per view model, and every completion call reuses it.
            _tasksAndNotificationsApi = _mobileAuthHcmClient.CreateService<ITasksAndNotifications>();

            // Opens the current task's EventUrl with the injected browser.
            GotoZallariaWebCommand = new Command(async () => await _browser.OpenAsync(EmployeeTask.EventUrl));
            MarkCompleteCommand = new Command(MarkAsCompleted);
        }

        /// <summary>
        /// The method is async void so Command can invoke it, and its caller cannot await it or
        /// catch its errors, so all failures are handled inside.
        /// </summary>
        private async void MarkAsCompleted()
        {
            // The body always approves and completes the task, and only its type is copied from
            // the current task.
            var taskActionBody = new TaskActionBody
            {
                TaskAction = Enums.TaskAction.Approved,
                TaskCompleted = true,
                TaskType = EmployeeTask.TaskType
            };

            try
            {
                _activityIndicator?.ShowActivityIndicator();
                // Company, client and employee ids come from the client currently selected in the
                // app utility, and the task id and type come from the navigated task.
                var response = await _tasksAndNotificationsApi.CompleteTask(_appUtil.SelectedClient.CompanyId, _appUtil.SelectedClient.ClientId, _appUtil.SelectedClient.EmployeeUid.Value, EmployeeTask.Id, EmployeeTask.TaskType, taskActionBody);

                // Only a 200 status counts as success, so any other status, including 204, falls
                // through to the error alert below.
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    _activityIndicator?.HideActivityIndicator();
                    _toastHelper.ShowToast(TextHelper.GetText("MarkCompletedSuccess"), true, true, false);
                    _logger.TrackEvent("Tasks: Completing Task Success");

                    var dict = new Dictionary<string, object>
                    {
                        { "RefreshTasks", true }
                    };

                    // Going to ".." returns to the previous page and passes RefreshTasks set to
                    // true so that page can reload its list.
                    await Shell.Current.GoToAsync("..", dict);
                    // Returning skips the failure alert below, and the finally block still runs.
                    return;
                }

                _activityIndicator?.HideActivityIndicator();
                await _alertsHelper.DisplayAlertAsync(ResourceHelper.GetText("Error"), TextHelper.GetText("TaskCompletionError"), ResourceHelper.GetText("Ok"));
                _logger.TrackEvent("Tasks: Completing Task Failure");
            }
            catch (AppNetworkError ex)
            {
                // This handler must stay ahead of the general Exception handler, or network errors
                // would get the unknown-error message.
                _logger.ReportException(ex);
                _activityIndicator?.HideActivityIndicator();
                await _alertsHelper.DisplayAlertAsync(ResourceHelper.GetText("ConnectionFailed"), ResourceHelper.GetText("NoConnection"), ResourceHelper.GetText("Ok"));
                _logger.TrackEvent("Tasks: Network error completing a task");
            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
                _activityIndicator?.HideActivityIndicator();
                await _alertsHelper.DisplayAlertAsync(ResourceHelper.GetText("Error"), ResourceHelper.GetText("UnknownError"), ResourceHelper.GetText("Ok"));
                _logger.TrackEvent("Tasks: Unknown error completing a task");
            }
            finally
            {
                // Hides the indicator again on every path, so it is not left showing if an alert
                // or the navigation throws.
                _activityIndicator?.HideActivityIndicator();
            }
        }
    }
}
