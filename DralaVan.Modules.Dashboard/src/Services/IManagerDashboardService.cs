/*
 * Refit call fetching one client's pay-period review for time-card approvals; the action query
 * value is fixed at 6.
 */
using DralaVan.Shared.Models.TimeCard;
using Refit;

namespace DralaVan.Modules.Dashboard.Services;

public interface IManagerDashboardService
{
	[Get("/mobiletimeservice/api/v2/clients/{clientId}/payperiodreview?action=6")]
	IObservable<PayPeriodReviewModel> GetTimeCardApprovals(int clientId);
}
