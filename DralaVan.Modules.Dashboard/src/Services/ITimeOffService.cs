/*
 * Refit contract for time-off data: an employee's accrual balances, a client's requests for
 * managers to handle, and a pending-request count across several clients.
 */
using DralaVan.Shared.Models.TimeOff;
using Refit;

namespace DralaVan.Modules.Dashboard.Services;

public interface ITimeOffService
{
	/// <summary>
	/// cacheAction fills the action query value and is 6 unless the caller passes another value.
	/// </summary>
	[Get("/mobiletimeservice/api/v2/absencemanagement/clients/{clientId}/employees/{empUid}/benefitHoursBalances?action={cacheAction}")]
    IObservable<TimeOffAccrualModel> GetTimeOffAccrualBalancesObservable(int clientId, long empUid, int cacheAction = 6);
    [Get("/mobiletimeservice/api/v2/absencemanagement/clients/{clientId}/getmanagetimeoffrequests")]
    IObservable<List<ManageTimeOffRequest>> GetManagerTimeOffRequests(int clientId);
    [Post("/TimeOffManager/v2/timeoffrequest/pendingTimeOffRequestsCount")]
    IObservable<int> GetPendingTimeOffRequestsCountForManagerObervable(List<int> clientIds);
}
