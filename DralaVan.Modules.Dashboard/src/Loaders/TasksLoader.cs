/*
 * Forwards each list of employee tasks from an observable source to the dashboard view model's
 * tasks-and-notifications data, and reports a source failure under the TasksAndNotifications
 * feature.
 */
using System;
using System.Collections.Generic;
using DralaVan.Modules.Dashboard.ViewModels;
using DralaVan.Shared.Enums;
using DralaVan.Shared.Models.TasksAndNotifications;

namespace DralaVan.Modules.Dashboard.Loaders
{
    public class TasksLoader : IObserver<List<EmployeeTask>>
    {
        private readonly DashboardViewModel _dashboardViewModel;

        /// <summary>
        /// The constructor fails fast with ArgumentNullException, naming the parameter via nameof,
        /// when no view model is given.
        /// </summary>
        public TasksLoader(DashboardViewModel dashboardViewModel)
        {
            if (dashboardViewModel == null)
            {
                throw new ArgumentNullException(nameof(dashboardViewModel));
            }

            _dashboardViewModel = dashboardViewModel;
        }

        public void OnCompleted()
        {
            //no op
        }

        public void OnError(Exception error)
        {
            _dashboardViewModel.HandleError(AppFeature.TasksAndNotifications, error);
        }

        public void OnNext(List<EmployeeTask> value)
        {
            _dashboardViewModel.LoadTasksAndNotifications(value);
        }
    }
}
