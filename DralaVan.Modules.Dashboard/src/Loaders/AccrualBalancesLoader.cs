using System;
using System.Collections.Generic;
using DralaVan.Modules.Dashboard.ViewModels;
using DralaVan.Shared.Enums;
using DralaVan.Shared.Models.TimeOff;

namespace DralaVan.Modules.Dashboard.Loaders
{
    /// <summary>
    /// Hands the accrual balances to LoadAccrualBalancesData; stream errors are reported under the Time Off tile.
    /// </summary>
    public class AccrualBalancesLoader : IObserver<List<AccrualBalancesModel>>
    {
        private readonly DashboardViewModel _dashboardViewModel;

        public AccrualBalancesLoader(DashboardViewModel dashboardViewModel)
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
            _dashboardViewModel.HandleError(AppFeature.TimeOff, error);
        }

        public void OnNext(List<AccrualBalancesModel> value)
        {
            _dashboardViewModel.LoadAccrualBalancesData(value);
        }
    }
}
