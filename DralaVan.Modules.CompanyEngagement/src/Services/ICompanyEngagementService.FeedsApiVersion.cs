/*
 * Declares the typed HTTP contract for the engagement feed service, which Refit turns into a
 * client at run time. Each attribute supplies the verb and a route template; parameters whose
 * names match a placeholder fill the path or query, and the one marked [Body] becomes the request
 * body. The calls cover feeds, posts, comments, reactions, moderation flags, groups and members,
 * attachments, a feature flag and celebrations. No response is parsed here: callers get the
 * HttpResponseMessage and must check its status and read its content themselves.
 */
using DralaVan.Modules.CompanyEngagement.Models;
using DralaVan.Shared.Models.CompanyEngagement;
using Refit;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace DralaVan.Modules.CompanyEngagement.Services
{
    /// <summary>
    /// The implementation is generated from these declarations. Renaming a parameter without
    /// renaming its route placeholder breaks the substitution of that value, so the two must be
    /// changed together.
    /// </summary>
    public interface ICompanyEngagementService
    {
        /// <summary>
        /// Defaults request page 1 with ten posts. isArchived is sent as IncludeInactiveFeed, so
        /// posts of an inactive feed are requested only when the caller passes true.
        /// </summary>
        [Get("/feeds/v1/Feeds/clients/{clientId}/feeds/{feedId}/posts?pageSize={pageSize}&pageNumber={pageNo}&type={postType}&IncludeInactiveFeed={isArchived}&isMobile={isMobile}")]
        Task<HttpResponseMessage> GetFeed(int clientId, Guid feedId, int? postType = null, int pageNo = 1, int pageSize = 10, bool isArchived = false, bool isMobile = true);

        /// <summary>
        /// This version 2 route is keyed by company and client, not by one feed. pinnedOnly is
        /// fixed to false in the template, so pinned posts come from GetPinnedNews instead.
        /// postType is a string here, unlike the nullable int in GetFeed.
        /// </summary>
        [Get("/feeds/v2/Feeds/companies/{companyId}/clients/{clientId}/feeds/posts?type={postType}&onlyPostsByCurrentUser={postsByMe}&pageNumber={pageNumber}&pageSize={pageSize}&pinnedOnly=false&isMobile={isMobile}")]
        Task<HttpResponseMessage> GetFilteredFeed(int companyId, int clientId, string postType = "", bool postsByMe = false, int pageNumber = 1, int pageSize = 10, bool isMobile = true);

        /// <summary>
        /// Same feed route as GetFeed, but with PinnedOnly fixed to true and a default page of
        /// five.
        /// </summary>
        [Get("/feeds/v1/Feeds/clients/{clientId}/feeds/{feedId}/posts?pageSize={pageSize}&pageNumber={pageNo}&PinnedOnly=true&isMobile={isMobile}")]
        Task<HttpResponseMessage> GetPinnedNews(int clientId, Guid feedId, int pageNo = 1, int pageSize = 5, bool isMobile = true);

        /// <summary>
        /// The target client and feed come from the route, and the FeedPost is serialized as the
        /// body.
        /// </summary>
        [Post("/feeds/v1/Posts/clients/{clientId}/feeds/{feedId}?isMobile={isMobile}")]
        Task<HttpResponseMessage> CreatePost([Body] FeedPost feedpost, int clientId, Guid feedid, bool isMobile = true);

        /// <summary>
        /// Celebration posts use a company-and-client route with no feed id in it.
        /// </summary>
        [Post("/feeds/v1/Posts/companies/{companyId}/clients/{clientId}/posts/celebrations")]
        Task<HttpResponseMessage> CreateCelebrationPost([Body] FeedPost feedpost, int clientId, int companyId);

        /// <summary>
        /// The post to edit is identified by postId alone, with no feed in the route.
        /// </summary>
        [Put("/feeds/v1/Posts/clients/{clientId}/posts/{postId}?includeInactiveFeed={includeInactiveFeed}&isMobile={isMobile}")]
        Task<HttpResponseMessage> EditPost([Body] FeedPost feedpost, int clientId, Guid postId, bool includeInactiveFeed = false, bool isMobile = true);

        /// <summary>
        /// Unlike the other calls, this one returns an IObservable, so the request runs when the
        /// observable is subscribed rather than when the method is called.
        /// </summary>
        [Get("/feeds/v1/Feeds/clients/{clientId}/feeds/posts?pageSize={pageSize}&pageNumber={pageNo}&isMobile={isMobile}")]
        IObservable<HttpResponseMessage>GetFeeds(int clientId, Guid feedId, int pageNo = 1, int pageSize = 10, bool isMobile = true);

        /// <summary>
        /// Comments are paged per post, ten per page from page 1 by default.
        /// </summary>
        [Get("/feeds/v1/Posts/clients/{clientId}/posts/{postId}/comments?pageSize={pageSize}&pageNumber={pageNo}")]
        Task<HttpResponseMessage> GetComments(int clientId, Guid postId, int pageNo = 1, int pageSize = 10);

        [Get("/feeds/v1/Feeds/clients/{clientId}")]
        Task<HttpResponseMessage> GetFeedInfo(int clientId);

        /// <summary>
        /// Creating a comment needs the feed id as well as the post id. The update, delete, flag
        /// and react calls for comments need only commentId.
        /// </summary>
        [Post("/feeds/v1/Posts/clients/{clientId}/feeds/{feedId}/posts/{postId}/comments")]
        Task<HttpResponseMessage> CreateCommentForPost(int clientId, Guid feedId, Guid postId, [Body] CreateCommentRequest createCommentRequest);

        /// <summary>
        /// The flag request carries no body; the route alone identifies the post.
        /// </summary>
        [Post("/feeds/v1/moderation/clients/{clientId}/posts/{postId}/flag")]
        Task<HttpResponseMessage> ReportPost(int clientId, Guid postId);

        [Delete("/feeds/v1/Posts/clients/{clientId}/posts/{postId}")]
        Task<HttpResponseMessage> DeletePost(int clientId, Guid postId);

        [Post("/feeds/v1/moderation/clients/{clientId}/comments/{commentId}/flag")]
        Task<HttpResponseMessage> ReportComment(int clientId, Guid commentId);

        [Post("/feeds/v1/Posts/clients/{clientId}/comments/{commentId}/reactions")]
        Task<HttpResponseMessage> ReactComment(int clientId, Guid commentId, [Body] CommentReactionReqModel commentReactionReqModel);

        [Put("/feeds/v1/Posts/clients/{clientId}/comments/{commentId}?isMobile={isMobile}")]
        Task<HttpResponseMessage> UpdateComment(int clientId, Guid commentId, [Body] UpdateCommentRequest updateCommentRequest, bool isMobile = true);

        [Delete("/feeds/v1/Posts/clients/{clientId}/comments/{commentId}")]
        Task<HttpResponseMessage> DeleteComment(int clientId, Guid commentId);

        [Get("/feeds/v2/Posts/companies/{companyId}/clients/{clientId}/posttypes")]
        Task<HttpResponseMessage> GetPostTypes(int clientId, int companyId);

        [Post("/feeds/v1/Posts/clients/{clientId}/feeds/{feedId}/posts/{postId}/react")]
        Task<HttpResponseMessage> ReactPost(int clientId, Guid feedId, Guid postId, [Body] PostReactionReqModel postReactionReqModel);

        [Get("/feeds/v1/Posts/clients/{ClientId}/reactiontypes")]
        Task<HttpResponseMessage> GetReactionTypes(int clientId);

        /// <summary>
        /// pageNumber and pageSize have no defaults here, so every caller must supply them.
        /// reactionTypeId is the only optional filter.
        /// </summary>
        [Get("/feeds/v1/PostReactions/companies/{companyId}/clients/{clientId}/posts/{postId}/reactions/details?PageNumber={pageNumber}&PageSize={pageSize}&ReactionTypeId={reactionTypeId}")]
        Task<HttpResponseMessage> GetPostReactionDetails(int companyId, int clientId, Guid postId, int pageNumber, int pageSize, int? reactionTypeId = null);

        [Get("/feeds/v1/users/clients/{ClientId}/me")]
        Task<HttpResponseMessage> GetFeedPermissions(int clientId);

        [Get("/feeds/v1/Posts/clients/{clientId}/feeds/{feedId}/posts/{postId}?isMobile={isMobile}")]
        Task<HttpResponseMessage> GetFeedDetails(int clientId, Guid feedid, Guid postId , bool isMobile = true);

        /// <summary>
        /// The caller's multipart content is sent as the body exactly as built, so part names and
        /// file headers must be set beforehand. The route takes only groupId and no client id.
        /// </summary>
        [Post("/feeds/v1/file/applicationFiles/group/{groupId}")]
        Task<HttpResponseMessage> PostAttachment(int groupId, [Body] MultipartFormDataContent filePostReqModel);

        /// <summary>
        /// The boolean travels as a path segment, so its text form becomes part of the URL.
        /// </summary>
        [Put("/feeds/v1/Feeds/clients/{clientId}/feeds/{feedId}/favorite/{isFavorite}")]
        Task<HttpResponseMessage> UpdateGroupFavorite(int clientId, Guid feedId, bool isFavorite);

        [Put("/feeds/v1/Feeds/clients/{clientId}/feeds/{feedId}/archive/{isArchived}")]
        Task<HttpResponseMessage> ArchiveGroup(int clientId, Guid feedId, bool isArchived);

        /// <summary>
        /// Page 1 with 500 entries is the default, so a group list normally comes back in one
        /// request. GetAllArchivedGroups calls the same filter endpoint with ArchivedOnly fixed to
        /// true.
        /// </summary>
        [Get("/feeds/v1/Feeds/clients/{clientId}/feeds/filter?SearchTerm={searchTerm}&pageSize={pageSize}&pageNumber={pageNo}&FavoriteOnly={favoriteOnly}&ArchivedOnly={archivedOnly}")]
        Task<HttpResponseMessage> GetAllGroupDetails(int clientId, string? searchTerm = null,int pageSize = 500, int pageNo = 1, bool favoriteOnly = false, bool archivedOnly = false);

        [Get("/feeds/v1/Feeds/clients/{clientId}/feeds/filter?ArchivedOnly=true")]
        Task<HttpResponseMessage> GetAllArchivedGroups(int clientId);

        [Get("/feeds/v1/Feeds/clients/{clientId}/feeds/{feedId}?isMobile={isMobile}")]
        Task<HttpResponseMessage> GetSingleGroup(int clientId, Guid feedId, bool isMobile = true);

        /// <summary>
        /// Members of one feed, optionally narrowed by searchText, 500 per page by default.
        /// </summary>
        [Get("/feeds/v1/Users/clients/{clientId}/feeds/{feedId}/members?SearchText={searchText}&pageSize={pageSize}&pageNumber={pageNo}")]
        Task<HttpResponseMessage> GetSingleGroupMembers(int clientId, Guid feedId,string? searchText = null, int pageSize = 500, int pageNo= 1);

        [Put("/feeds/v1/Feeds/clients/{clientId}/feeds/{feedId}")]
        Task<HttpResponseMessage> EditGroup([Body] UpdateFeedRequest UpdateGroupDetails, int clientId, Guid feedId);

        /// <summary>
        /// Lists client users filtered by company, optional search text and the direct-reports
        /// flag, 500 per page by default.
        /// </summary>
        [Get("/feeds/v1/Users/clients/{clientId}/users?CompanyId={companyId}&SearchText={searchText}&pageNumber={pageNo}&PageSize={pageSize}&ShowOnlyDirectReports={showOnlyDirectReports}")]
        Task<HttpResponseMessage> GetGroupMembers(int clientId,int companyId, string? searchText = null, int pageNo = 1, int pageSize = 500, bool showOnlyDirectReports = false);

        [Post("/feeds/v1/Feeds/clients/{clientId}")]
        Task<HttpResponseMessage> AddGroup([Body] AddFeedRequest AddGroup, int clientId);

        /// <summary>
        /// Membership changes for one feed need company, client and feed ids, with the
        /// UpdateMembersRequest as the body.
        /// </summary>
        [Put("/feeds/v1/Users/company/{companyID}/client/{clientId}/feed/{feedId}/members")]
        Task<HttpResponseMessage> UpdateGroupMembers([Body] UpdateMembersRequest UpdateMemberDetails, int companyID, int clientId, Guid feedId);

        /// <summary>
        /// Leaving a group is a PUT with no body.
        /// </summary>
        [Put("/feeds/v1/feeds/clients/{clientId}/feeds/{feedId}/leave")]
        Task<HttpResponseMessage> LeaveGroup(int clientId, Guid feedId);
        
        /// <summary>
        /// This is the only call here that takes no client or company id.
        /// </summary>
        [Get("/feeds/v1/FeatureFlag/engage-recognition-enabled")]
        Task<HttpResponseMessage> GetRecognitionFeature();

        /// <summary>
        /// Every paging and filter value is required. The three booleans choose anniversaries,
        /// birthdays, and whether only today's events are returned.
        /// </summary>
        [Get("/feeds/v1/Celebrations/companies/{companyId}/clients/{clientId}/celebrations?PageNumber={pageNumber}&PageSize={pageSize}&includeAnniversaries={includeAnniversaries}&includeBirthdays={includeBirthdays}&showOnlyTodaysEvents={showOnlyTodaysEvents}")]
        Task<HttpResponseMessage> GetUpcomingCelebrations(int companyId, int clientId, int pageNumber, int pageSize, bool includeAnniversaries, bool includeBirthdays, bool showOnlyTodaysEvents);

        [Get("/feeds/v1/Celebrations/companies/{companyId}/clients/{clientId}/celebrations/settings")]
        Task<HttpResponseMessage> GetCelebrationSettings(int companyId, int clientId);
    }
}
