/*
 * Refit contract that posts a batch of stored offline punches as the JSON body and returns a list
 * of responses.
 */
using DralaVan.Shared.Models.TimeCard;
using Refit;

namespace DralaVan.Modules.Dashboard.Services;

public interface IOfflinePunch
{
	[Post ("/mobiletimepunchservice/api/v1/time/submitofflinepunch")]
    public IObservable<List<OfflinePunchResponse>> PostOfflinePunchesObservable(
        [Body] List<OfflinePunch> punch);
}
