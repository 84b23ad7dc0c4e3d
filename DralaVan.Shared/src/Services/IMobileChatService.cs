/*
 * Describes the chat backend as a Refit interface, so a client generated from it turns each method
 * into an HTTP request on the route in its attribute. Most methods return the raw
 * HttpResponseMessage, leaving status checks and parsing to the caller; the directory and search
 * calls instead have Refit deserialize the body into contact models.
 */
using DralaVan.Shared.Models.Chat;
using Refit;

namespace DralaVan.Shared.Services
{
    public interface IMobileChatService
    {
        [Get("/paycorchat/v1/chat/token?appClient={platform}")]
        Task<HttpResponseMessage> GetToken(string platform);

        /// <summary>
        /// Paging comes from the two arguments, page 1 of 200 when they are omitted, and inactive
        /// contacts are always left out by the fixed query value.
        /// </summary>
        [Get("/paycorchat/v1/chat/contacts?pagenumber={pageNumber}&pagesize={pageSize}&includeInactive=false")]
        Task<PaginatedResult<ContactModel>> GetChatCompanyDirectory(int pageNumber = 1, int pageSize = 200);

        [Put("/paycorchat/v1/chat/create-channel")]
        Task<HttpResponseMessage> CreateChannel([Body] CreateChannelModel channel);

        [Get("/paycorchat/v1/chat/current-user")]
        Task<HttpResponseMessage> GetCurrentUser();

        [Post("/paycorchat/v1/chat/contactsbychatuserids")]
        Task<HttpResponseMessage> GetUserData([Body] List<string> chatUserIds);

        [Get("/paycorchat/v1/chat/contacts/search?searchText={searchTerm}")]
        Task<List<ContactModel>> SearchChatContacts(string searchterm);

        [Post("/paycorchat/v1/chat/rename-channel")]
        Task<HttpResponseMessage> RenameChannel([Body] RenameChannelModel renameChannelModel);

        [Post("/paycorchat/v1/chat/update-channel-members")]
        Task<HttpResponseMessage> UpdateChannelMembers([Body] UpdateChannelMembersModel membersModel);
    }
}
