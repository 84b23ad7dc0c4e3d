/*
 * Declares a Refit HTTP client for the company engagement API, covering feeds and posts, comments,
 * reactions, groups and their members, attachments and celebrations. Refit builds each request
 * from the route template and the method's arguments: placeholders are filled from parameters of
 * the same name, and [Body] arguments are serialized into the request body. Every method hands
 * back the raw HttpResponseMessage, so callers must check the status code and read the content
 * themselves. The methods share no state and can be called in any order.
 */
using Refit;
using DralaVan.Modules.CompanyEngagement.Models;
using DralaVan.Shared.Models.CompanyEngagement;

namespace DralaVan.Modules.CompanyEngagement.Services;

/// <summary>
/// The Accept header on the interface is sent with every request it declares, including the
/// multipart attachment upload.
/// </summary>
[Headers("Accept: application/json")]
public interface ICompanyEngagementService
{
    /// <summary>
    /// clientId fills the version segment, so a clientId of 2 gives a path starting with /api/v2/.
    /// This is the same path as GetFeeds, but it also sends PostType and getArchived.
    /// </summary>
    [Get("/api/v{clientId}/feeds/{feedId}?PostType={postType}&page={pageNo}&pageSize={pageSize}&getArchived={isArchived}&isMobile={isMobile}")]
    Task<HttpResponseMessage> GetFeed(int clientId, Guid feedId, int? postType, int pageNo, int pageSize, bool isArchived, bool isMobile);

    /// <summary>
    /// companyId comes before clientId here, unlike in most other methods. Refit matches
    /// placeholders by name, but callers pass them by position, so swapping these two ints still
    /// compiles.
    /// </summary>
    [Get("/api/v{clientId}/companies/{companyId}/Feeds/posts?PostType={postType}&PostsByMe={postsByMe}&page={pageNumber}&pageSize={pageSize}&isMobile={isMobile}")]
    Task<HttpResponseMessage> GetFilteredFeed(int companyId, int clientId, string postType, Boolean postsByMe, int pageNumber, int pageSize, bool isMobile);

    [Get("/api/v{clientId}/feeds/{feedId}/pinnedNews?page={pageNo}&pageSize={pageSize}&isMobile={isMobile}")]
    Task<HttpResponseMessage> GetPinnedNews(int clientId, Guid feedId, int pageNo, int pageSize, bool isMobile);

    [Post("/api/v{clientId}/feeds/{feedid}/posts?isMobile={isMobile}")]
    Task<HttpResponseMessage> CreatePost([Body] FeedPost feedpost, int clientId, Guid feedid, bool isMobile);

    [Post("/api/v{clientId}/companyengagement/{companyId}/posts")]
    Task<HttpResponseMessage> CreateCelebrationPost([Body] FeedPost feedpost, int clientId, int companyId);

    [Post("/api/v{clientId}/posts/{postId}?includeInactiveFeed={includeInactiveFeed}&isMobile={isMobile}")]
    Task<HttpResponseMessage> EditPost([Body] FeedPost feedpost, int clientId, Guid postId, bool includeInactiveFeed, bool isMobile);

    /// <summary>
    /// This is the only method that returns an observable rather than a Task, so callers subscribe
    /// to it instead of awaiting it.
    /// </summary>
    [Get("/api/v{clientId}/feeds/{feedId}?page={pageNo}&pageSize={pageSize}&isMobile={isMobile}")]
    IObservable<HttpResponseMessage> GetFeeds(int clientId, Guid feedId, int pageNo, int pageSize, bool isMobile);

    [Get("/api/v{clientId}/posts/{postId}/Comments?page={pageNo}&pageSize={pageSize}")]
    Task<HttpResponseMessage> GetComments(int clientId, Guid postId, int pageNo, int pageSize);

    [Get("/api/v{clientId}/companyengagement/info")]
    Task<HttpResponseMessage> GetFeedInfo(int clientId);

    [Post("/api/v{clientId}/feeds/{feedId}/posts/{postId}/comments")]
    Task<HttpResponseMessage> CreateCommentForPost(int clientId, Guid feedId, Guid postId, [Body] CreateCommentRequest createCommentRequest);

    [Post("/api/v{clientId}/posts/{postId}/report")]
    Task<HttpResponseMessage> ReportPost(int clientId, Guid postId);

    [Delete("/api/v{clientId}/posts/{postId}")]
    Task<HttpResponseMessage> DeletePost(int clientId, Guid postId);

    [Post("/api/v{clientId}/comments/{commentId}/report")]
    Task<HttpResponseMessage> ReportComment(int clientId, Guid commentId);

    [Post("/api/v{clientId}/comments/{commentId}/react")]
    Task<HttpResponseMessage> ReactComment(int clientId, Guid commentId, [Body] CommentReactionReqModel commentReactionReqModel);

    [Put("/api/v{clientId}/comments/{commentId}?isMobile={isMobile}")]
    Task<HttpResponseMessage> UpdateComment(int clientId, Guid commentId, [Body] UpdateCommentRequest updateCommentRequest, bool isMobile);

    [Delete("/api/v{clientId}/comments/{commentId}")]
    Task<HttpResponseMessage> DeleteComment(int clientId, Guid commentId);

    [Get("/api/v{clientId}/companies/{companyId}/posts/types")]
    Task<HttpResponseMessage> GetPostTypes(int clientId, int companyId);

    [Post("/api/v{clientId}/feeds/{feedId}/posts/{postId}/react")]
    Task<HttpResponseMessage> ReactPost(int clientId, Guid feedId, Guid postId, [Body] PostReactionReqModel postReactionReqModel);

    [Get("/api/v{clientId}/posts/reactionTypes")]
    Task<HttpResponseMessage> GetReactionTypes(int clientId);

    /// <summary>
    /// This has the same companyId-then-clientId order as GetFilteredFeed. Note that the query key
    /// is PageNumber here, not page.
    /// </summary>
    [Get("/api/v{clientId}/companies/{companyId}/posts/{postId}/reactions?PageNumber={pageNumber}&pageSize={pageSize}&reactionTypeId={reactionTypeId}")]
    Task<HttpResponseMessage> GetPostReactionDetails(int companyId, int clientId, Guid postId, int pageNumber, int pageSize, int? reactionTypeId);

    [Get("/api/v{clientId}/feed/feedpermissions")]
    Task<HttpResponseMessage> GetFeedPermissions(int clientId);

    [Get("/api/v{clientId}/feeds/{feedid}/posts/{postId}?isMobile={isMobile}")]
    Task<HttpResponseMessage> GetFeedDetails(int clientId, Guid feedid, Guid postId, bool isMobile);

    /// <summary>
    /// The path has no /api/v{clientId} prefix, so it resolves straight against the client's base
    /// address. The caller builds the MultipartFormDataContent, and groupId travels only in the
    /// query string.
    /// </summary>
    [Multipart]
    [Post("/attachment?groupId={groupId}")]
    Task<HttpResponseMessage> PostAttachment(int groupId, MultipartFormDataContent filePostReqModel);

    [Post("/api/v{clientId}/groups/{feedId}/favorites?isFavorite={isFavorite}")]
    Task<HttpResponseMessage> UpdateGroupFavorite(int clientId, Guid feedId, bool isFavorite);

    [Post("/api/v{clientId}/groups/{feedId}/archive?isArchived={isArchived}")]
    Task<HttpResponseMessage> ArchiveGroup(int clientId, Guid feedId, bool isArchived);

    /// <summary>
    /// archivedOnly fills the archived key, and pageSize comes before page in both the parameters
    /// and the query.
    /// </summary>
    [Get("/api/v{clientId}/groups?searchTerm={searchTerm}&pageSize={pageSize}&page={pageNo}&favoriteOnly={favoriteOnly}&archived={archivedOnly}")]
    Task<HttpResponseMessage> GetAllGroupDetails(int clientId, string searchTerm, int pageSize, int pageNo, bool favoriteOnly, bool archivedOnly);

    [Get("/api/v{clientId}/groups/archived")]
    Task<HttpResponseMessage> GetAllArchivedGroups(int clientId);

    [Get("/api/v{clientId}/groups/{feedId}?isMobile={isMobile}")]
    Task<HttpResponseMessage> GetSingleGroup(int clientId, Guid feedId, bool isMobile);

    /// <summary>
    /// Member paging uses pageNo and searchText as query keys, unlike the page key used when
    /// listing groups.
    /// </summary>
    [Get("/api/v{clientId}/groups/{feedId}/members?searchText={searchText}&pageSize={pageSize}&pageNo={pageNo}")]
    Task<HttpResponseMessage> GetSingleGroupMembers(int clientId, Guid feedId, string searchText, int pageSize, int pageNo);

    [Put("/api/v{clientId}/groups/{feedId}")]
    Task<HttpResponseMessage> EditGroup([Body] UpdateFeedRequest UpdateGroupDetails, int clientId, Guid feedId);

    /// <summary>
    /// AliasAs binds showOnlyDirectReports to the showAll placeholder, so a true value is sent as
    /// showAll=True.
    /// </summary>
    [Get("/api/v{clientId}/groups/companies/{companyId}/employees?searchText={searchText}&pageNo={pageNo}&pageSize={pageSize}&showAll={showAll}")]
    Task<HttpResponseMessage> GetGroupMembers(int clientId, int companyId, string searchText, int pageNo, int pageSize, [AliasAs("showAll")] bool showOnlyDirectReports);

    [Post("/api/v{clientId}/groups")]
    Task<HttpResponseMessage> AddGroup(AddFeedRequest AddGroup, int clientId);

    /// <summary>
    /// The route spells the placeholder companyID to match the parameter. As in other methods, the
    /// company id comes before clientId.
    /// </summary>
    [Post("/api/v{clientId}/groups/companies/{companyID}/{feedId}/members")]
    Task<HttpResponseMessage> UpdateGroupMembers(UpdateMembersRequest UpdateMemberDetails, int companyID, int clientId, Guid feedId);
    
    [Post("/api/v{clientId}/groups/{feedId}/members/leave")]
    Task<HttpResponseMessage> LeaveGroup(int clientId, Guid feedId);

    /// <summary>
    /// No client version segment appears in this path, so the call does not depend on any clientId.
    /// </summary>
    [Get("/api/Recognition/availabilityStatus")]
    Task<HttpResponseMessage> GetRecognitionFeature();

    /// <summary>
    /// Several flags go out under other query names: includeAnniversaries becomes anniversaries,
    /// includeBirthdays becomes birthdays, and showOnlyTodaysEvents becomes hasEventToday.
    /// companyId sits in the path right after the version segment rather than under a companies
    /// segment.
    /// </summary>
    [Get("/api/v{clientId}/{companyId}/celebrations/upcoming?page={pageNumber}&pageSize={pageSize}&anniversaries={includeAnniversaries}&birthdays={includeBirthdays}&hasEventToday={showOnlyTodaysEvents}")]
    Task<HttpResponseMessage> GetUpcomingCelebrations(
        int companyId, 
        int clientId, 
        int pageNumber, 
        int pageSize, 
        bool includeAnniversaries,
        bool includeBirthdays,
        bool showOnlyTodaysEvents
    );

    /// <summary>
    /// This uses the same path shape as GetUpcomingCelebrations, with companyId placed directly
    /// after the version segment.
    /// </summary>
    [Get("/api/v{clientId}/{companyId}/celebrationsettings")]
    Task<HttpResponseMessage> GetCelebrationSettings(
        int companyId,
        int clientId
    );
}
