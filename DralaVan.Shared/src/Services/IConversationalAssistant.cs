/*
 * Refit interface for the assistant feature flag; companyId, clientId and featureName fill the
 * matching route placeholders, and the raw response is returned.
 */
using System.Net.Http;
using System.Threading.Tasks;
using DralaVan.Shared.Config;
using Refit;

namespace DralaVan.Shared.Services
{
    public interface IConversationalAssistant
    {
        [Get("/assistant/api/v1/companies/{companyId}/clients/{clientId}/features/{featureName}/isEnabled")]
        Task<HttpResponseMessage> GetAssistantFeatureFlag(string companyId, int clientId, string featureName);
    }
}
