/*
 * Passes each list of punches from an observable source to the dashboard view model and reports a
 * source failure as a TimeCard error; completion is ignored.
 */
using System;
using System.Collections.Generic;
using DralaVan.Modules.Dashboard.ViewModels;
using DralaVan.Shared.Enums;
using DralaVan.Shared.Models.TimeCard;

namespace DralaVan.Modules.Dashboard.Loaders
{
    public class TimeCardLoader : IObserver<List<Punch>>
    {
        private readonly DashboardViewModel _dashboardViewModel;

        public TimeCardLoader(DashboardViewModel dashboardViewModel)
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

        /// <summary>
        /// TimePermissionsLoader reports under the same TimeCard feature, so punch-list and
        /// permissions failures share one error category.
        /// </summary>
        public void OnError(Exception error)
        {
            _dashboardViewModel.HandleError(AppFeature.TimeCard, error);
        }

        public void OnNext(List<Punch> value)
        {
            _dashboardViewModel.LoadPunches(value);
        }
    }
}
