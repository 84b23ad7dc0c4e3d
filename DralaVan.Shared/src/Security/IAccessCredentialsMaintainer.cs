/*
 * Declares upkeep of stored access credentials: update, clear and read, plus async token refresh;
 * FetchStoredAccessCredentialsAsync returns its value directly, not a Task.
 */
using DralaVan.Shared.Models;
using System.Net.Http;
using System.Threading.Tasks;

namespace DralaVan.Shared.Security
{
    public interface IAccessCredentialsMaintainer
    {
        void UpdateStoredCredentials(AccessCredentials credentials);
        void ClearStoredCredentials();
        AccessCredentials FetchStoredAccessCredentialsAsync();
        Task<string> RefreshAccessTokenOnDemandAsync();
    }
}
