using System;
using System.Collections.Generic;
using DralaVan.Modules.Dashboard.ViewModels;
using DralaVan.Shared.Enums;
using DralaVan.Shared.Models.ATS;

namespace DralaVan.Modules.Dashboard.Loaders
{
    /// <summary>
    /// Hands the recruiting counts to LoadATSData; stream errors are reported under the Recruiting tile.
    /// </summary>
    public class ATSLoader : IObserver<ATSCountsModel>
    {
        private readonly DashboardViewModel _dashboardViewModel;

        public ATSLoader(DashboardViewModel dashboardViewModel)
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
            _dashboardViewModel.HandleError(AppFeature.RecruitingSettings, error);
        }

        public void OnNext(ATSCountsModel value)
        {
            _dashboardViewModel.LoadATSData(value);
        }
    }
}
