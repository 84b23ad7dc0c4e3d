/*
 * Declares asynchronous chat token retrieval, either for a given identity or for the last identity
 * used.
 */
using System.Threading.Tasks;

namespace DralaVan.Shared.Helpers
{
    public interface IChatTokenHelper
    {
        Task<string> GetChatTokenAsync(string identity);
        Task<string> GetChatTokenWithLastIdentityUsedAsync();
    }
}
