/*
 * Relays pay-period insight summaries from an observable source to the dashboard view model for
 * time-card approvals, and reports a source failure as an ApprovePayPeriods error.
 */
using DralaVan.Shared.Enums;
using System;
using DralaVan.Shared.Models.TimeCard;
using DralaVan.Modules.Dashboard.ViewModels;

namespace DralaVan.Modules.Dashboard.Loaders
{
    public class ManageTimeCardApprovalsLoader : IObserver<PayPeriodInsightsSummary>
    {
        private readonly DashboardViewModel _dashboardViewModel;

        public ManageTimeCardApprovalsLoader(DashboardViewModel dashboardViewModel)
        {
            // A null view model is rejected at construction, so the callbacks below never need to
            // test the field.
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
            _dashboardViewModel.HandleError(AppFeature.ApprovePayPeriods, error);
        }

        public void OnNext(PayPeriodInsightsSummary value)
        {
            _dashboardViewModel.LoadManageTimeCardApprovalsData(value);
        }
    }
}
