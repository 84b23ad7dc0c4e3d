/*
 * Refit contract for celebrations: a paged event list and per-client settings, both as raw HTTP
 * responses the caller must check and parse.
 */
using System.Net.Http;
using Refit;

namespace DralaVan.Modules.Dashboard.Services;

public interface ICelebrationsService
{
	/// <summary>
	/// Each argument fills its route or query slot by name; when paging is left unset, the call
	/// requests page 1 with 10 items.
	/// </summary>
	[Get("/feeds/v1/Celebrations/companies/{companyId}/clients/{clientId}/celebrations?PageNumber={pageNumber}&PageSize={pageSize}&includeAnniversaries={includeAnniversaries}&includeBirthdays={includeBirthdays}&showOnlyTodaysEvents={showOnlyTodaysEvents}")]
	IObservable<HttpResponseMessage> GetUpcomingCelebrations(int companyId, int clientId, bool includeAnniversaries, bool includeBirthdays, bool showOnlyTodaysEvents, int pageNumber = 1, int pageSize = 10);

	[Get("/feeds/v1/Celebrations/companies/{companyId}/clients/{clientId}/celebrations/settings")]
    Task<HttpResponseMessage> GetCelebrationSettings(int companyId, int clientId);
}
