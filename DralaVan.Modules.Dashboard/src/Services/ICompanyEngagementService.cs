/*
 * Refit contract for company feed posts and feed details, returned as raw HTTP responses.
 */
using Refit;

namespace DralaVan.Modules.Dashboard.Services;

public interface ICompanyEngagementService
{
	/// <summary>
	/// pageNo fills the pageNumber query value; the defaults request the first page of ten posts.
	/// </summary>
	[Get("/feeds/v1/Feeds/clients/{clientId}/feeds/posts?pageSize={pageSize}&pageNumber={pageNo}&isMobile={isMobile}")]
	IObservable<HttpResponseMessage> GetFeeds(int clientId, Guid feedId, int pageNo = 1, int pageSize = 10, bool isMobile = true);

	[Get("/feeds/v1/Feeds/clients/{clientId}")]
	Task<HttpResponseMessage> GetFeedInfo(int clientId);
}
