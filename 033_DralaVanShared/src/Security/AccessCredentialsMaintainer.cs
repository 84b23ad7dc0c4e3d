using DralaVan.Shared.Logging;
using DralaVan.Shared.Models;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Services;
using DralaVan.Shared.Utilities;
using Newtonsoft.Json;

namespace DralaVan.Shared.Security
{
    /// <summary>
    /// Keeps the signed-in session's access credentials (in IAppUtil.Credentials) and renews the
    /// access token with the refresh token.
    /// </summary>
    public class AccessCredentialsMaintainer : IAccessCredentialsMaintainer
    {
        private readonly IAppUtil _appUtil;
        private readonly IHcmClient _hcmClient;
        private readonly ILogger _logger;
        private readonly SemaphoreSlim _refreshLock = new(1, 1);

        public AccessCredentialsMaintainer(IAppUtil appUtil, IHcmClient hcmClient, ILogger logger)
        {
            _appUtil = appUtil;
            _hcmClient = hcmClient;
            _logger = logger;
        }

        public void UpdateStoredCredentials(AccessCredentials credentials) => _appUtil.Credentials = credentials;

        public void ClearStoredCredentials() => _appUtil.Credentials = null;

        public AccessCredentials FetchStoredAccessCredentialsAsync() => _appUtil.Credentials;

        /// <summary>
        /// Asks the server for new credentials with the stored refresh token and stores them.
        /// </summary>
        /// <returns>The new access token, or null when there is nothing to refresh or the server refused.</returns>
        public async Task<string> RefreshAccessTokenOnDemandAsync()
        {
            await _refreshLock.WaitAsync();
            try
            {
                var credentials = _appUtil.Credentials;
                if (string.IsNullOrEmpty(credentials?.RefreshToken))
                    return null;

                var response = await _hcmClient.CreateService<IAuthentication>()
                    .RefreshAuthToken(new RefreshTokenRequestModel { RefreshToken = credentials.RefreshToken });
                if (!response.IsSuccessStatusCode)
                    return null;

                var renewed = JsonConvert.DeserializeObject<AccessCredentials>(await response.Content.ReadAsStringAsync());
                if (string.IsNullOrEmpty(renewed?.AccessToken))
                    return null;

                UpdateStoredCredentials(renewed);
                return renewed.AccessToken;
            }
            catch (Exception e)
            {
                _logger.ReportException(e);
                return null;
            }
            finally
            {
                _refreshLock.Release();
            }
        }
    }
}
