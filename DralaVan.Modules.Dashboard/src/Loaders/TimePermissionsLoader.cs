/*
 * Marks each punch-permission object from its observable source as loaded from the API before
 * passing it to the dashboard view model, and reports a source failure as a TimeCard error.
 */
using System;
using DralaVan.Shared.Enums;
using DralaVan.Shared.Models.TimeCard;
using DralaVan.Modules.Dashboard.ViewModels;

namespace DralaVan.Modules.Dashboard.Loaders
{
    public class TimePermissionsLoader : IObserver<PunchInformation>
    {
        private readonly DashboardViewModel _dashboardViewModel;

        public TimePermissionsLoader(DashboardViewModel dashboardViewModel)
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
            _dashboardViewModel.HandleError(AppFeature.TimeCard, error);
        }

        public void OnNext(PunchInformation value)
        {
            // The flag is set on the received object itself before the hand-off, so the view model
            // sees it as true.
            value.IsLoadedFromApiResponse = true;
            _dashboardViewModel.LoadPunchPermissions(value);
        }
    }
}
