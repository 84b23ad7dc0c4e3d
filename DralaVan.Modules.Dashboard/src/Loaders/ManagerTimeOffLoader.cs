/*
 * Forwards a single integer pushed by an observable source to the dashboard view model's manager
 * time-off data, and reports a source failure as an ApproveTimeOffRequest error; completion is
 * ignored.
 */
using System;
using DralaVan.Modules.Dashboard.ViewModels;
using DralaVan.Shared.Enums;

namespace DralaVan.Modules.Dashboard.Loaders
{
    public class ManagerTimeOffLoader : IObserver<int>
    {
        private readonly DashboardViewModel _dashboardViewModel;

        public ManagerTimeOffLoader(DashboardViewModel dashboardViewModel)
        {
            if (dashboardViewModel == null)
            {
                throw new ArgumentNullException(nameof(dashboardViewModel));
            }

            _dashboardViewModel = dashboardViewModel;
        }

        public void OnCompleted()
        {
        }

        public void OnError(Exception error)
        {
            _dashboardViewModel.HandleError(AppFeature.ApproveTimeOffRequest, error);
        }

        /// <summary>
        /// The integer is passed through unchanged with no range check here, so zero or negative
        /// values reach the view model as sent.
        /// </summary>
        public void OnNext(int value)
        {
            _dashboardViewModel.LoadTimeOffForManagerData(value);
        }
    }
}
