/*
 * Relays time-off accrual data from an observable source to the dashboard view model's time-off
 * balances and reports a source failure as a TimeOff error.
 */
using System;
using DralaVan.Modules.Dashboard.ViewModels;
using DralaVan.Shared.Enums;
using DralaVan.Shared.Models.TimeOff;

namespace DralaVan.Modules.Dashboard.Loaders
{
    public class TimeOffBalancesLoader : IObserver<TimeOffAccrualModel>
    {
        private readonly DashboardViewModel _dashboardViewModel;

        public TimeOffBalancesLoader(DashboardViewModel dashboardViewModel)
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
            _dashboardViewModel.HandleError(AppFeature.TimeOff, error);
        }

        /// <summary>
        /// The accrual model is passed as received; no balance is computed here.
        /// </summary>
        public void OnNext(TimeOffAccrualModel value)
        {
            _dashboardViewModel.LoadTimeOffBalancesData(value);
        }
    }
}
