using DralaVan.Shared.Logging;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Services;
using Newtonsoft.Json.Linq;

namespace DralaVan.Shared.Helpers
{
    /// <summary>
    /// Gets the chat SDK token of the signed-in user from the chat service, and keeps the identity
    /// it was asked for so an expiring token can be renewed for the same user.
    /// </summary>
    public class ChatTokenHelper : IChatTokenHelper
    {
        const string AppClient = "android";

        private readonly IAuthenticatedApimClient _apimClient;
        private readonly ILogger _logger;
        private string _lastIdentity;

        public ChatTokenHelper(IAuthenticatedApimClient apimClient, ILogger logger)
        {
            _apimClient = apimClient;
            _logger = logger;
        }

        /// <returns>The token, or null when the service did not give one.</returns>
        public async Task<string> GetChatTokenAsync(string identity)
        {
            _lastIdentity = identity;
            try
            {
                var response = await _apimClient.CreateService<IMobileChatService>().GetToken(AppClient);
                if (!response.IsSuccessStatusCode)
                    return null;

                var body = (await response.Content.ReadAsStringAsync()).Trim();
                if (body.StartsWith("{"))
                    return JObject.Parse(body)["token"]?.ToString();
                return body.Trim('"');
            }
            catch (Exception e)
            {
                _logger.ReportException(e);
                return null;
            }
        }

        public Task<string> GetChatTokenWithLastIdentityUsedAsync() => GetChatTokenAsync(_lastIdentity);
    }
}
