/*
 * Passes each NextPayDate value from its observable source to the dashboard view model and reports
 * a source failure as a Pay error, leaving completion unhandled.
 */
using System;
using DralaVan.Shared.Enums;
using DralaVan.Shared.Models.Pay;
using DralaVan.Modules.Dashboard.ViewModels;

namespace DralaVan.Modules.Dashboard.Loaders
{
    public class NextPayDateLoader : IObserver<NextPayDate>
    {
        private readonly DashboardViewModel _dashboardViewModel;

        /// <summary>
        /// Only the view model is checked for null, since both OnError and OnNext depend on it.
        /// </summary>
        public NextPayDateLoader(DashboardViewModel dashboardViewModel)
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
            _dashboardViewModel.HandleError(AppFeature.Pay, error);
        }

        public void OnNext(NextPayDate value)
        {
            _dashboardViewModel.LoadNextPayDate(value);
        }
    }
}
