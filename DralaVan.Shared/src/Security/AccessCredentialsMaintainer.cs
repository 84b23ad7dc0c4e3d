using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Models;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Services;
using DralaVan.Shared.Utilities;

namespace DralaVan.Shared.Security
{
    /// <summary>
    /// Keeps the signed-in user's tokens in IAppUtil.Credentials for the session and trades the
    /// refresh token for a new access token (RefreshToken).
    /// </summary>
    public class AccessCredentialsMaintainer : IAccessCredentialsMaintainer
    {
        private readonly IAppUtil _appUtil;
        private readonly IHcmClient _hcmClient;
        private readonly ILogger _logger;

        public AccessCredentialsMaintainer(IAppUtil appUtil, IHcmClient hcmClient, ILogger logger)
        {
            _appUtil = appUtil;
            _hcmClient = hcmClient;
            _logger = logger;
        }

        public void UpdateStoredCredentials(AccessCredentials credentials)
        {
            _appUtil.Credentials = credentials;
        }

        public void ClearStoredCredentials()
        {
            _appUtil.Credentials = null;
        }

        public AccessCredentials FetchStoredAccessCredentialsAsync()
        {
            return _appUtil.Credentials;
        }

        /// <summary>
        /// Returns the new access token, or null when there is no refresh token or the server
        /// refuses it.
        /// </summary>
        public async Task<string> RefreshAccessTokenOnDemandAsync()
        {
            var credentials = FetchStoredAccessCredentialsAsync();
            if (string.IsNullOrEmpty(credentials?.RefreshToken))
                return null;

            try
            {
                var response = await _hcmClient.CreateService<IAuthentication>().RefreshAuthToken(new RefreshTokenRequestModel { RefreshToken = credentials.RefreshToken });
                if (response.StatusCode != System.Net.HttpStatusCode.OK)
                    return null;

                var refreshed = await ServiceHelper<AccessCredentials>.ReadResponse(response);
                if (string.IsNullOrEmpty(refreshed?.AccessToken))
                    return null;

                UpdateStoredCredentials(refreshed);
                return refreshed.AccessToken;
            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
                return null;
            }
        }
    }
}
