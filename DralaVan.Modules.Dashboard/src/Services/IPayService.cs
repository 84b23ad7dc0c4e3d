/*
 * Refit contract for an employee's next pay date; both IDs go into the route as strings.
 */
using DralaVan.Shared.Models.Pay;
using Refit;

namespace DralaVan.Modules.Dashboard.Services;

public interface IPayService
{
	[Get("/mobilepayrollservice/api/v3/NextPayDate/clients/{clientId}/employees/{empUid}")]
	IObservable<NextPayDate> GetNextPayDateObservable(string clientId, string empUid);
}
