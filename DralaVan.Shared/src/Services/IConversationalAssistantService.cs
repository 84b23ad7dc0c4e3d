/*
 * Declares an async assistant feature flag lookup by int company id, int client id and feature
 * name, returning a bool.
 */
using System.Threading.Tasks;

namespace DralaVan.Shared.Services
{
    public interface IConversationalAssistantService
    {
        public Task<bool> GetConversationalAssistantFeatureFlag(int companyId, int clientId, string featureName);
    }
}
