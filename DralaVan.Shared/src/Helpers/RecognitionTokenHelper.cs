/*
 * Fetches a recognition auth token for the selected client and employee, stores it as JSON in
 * platform secure storage and marks the recognition session valid.
 */
using System.Net;
using DralaVan.Shared.Models.Recognition;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Services;
using DralaVan.Shared.Utilities;
using Refit;
using Newtonsoft.Json;
using DralaVan.Shared.Logging;

namespace DralaVan.Shared.Helpers
{
    public class RecognitionTokenHelper : IRecognitionTokenHelper
    {
        readonly IAuthenticatedHcmClient _hcmClient;
        readonly IAppUtil _appUtil;
        readonly ILogger _logger;

        public RecognitionTokenHelper(IAuthenticatedHcmClient hcmClient, IAppUtil appUtil, ILogger logger)
        {
            _hcmClient = hcmClient;
            _appUtil = appUtil;
            _logger = logger;
        }

        public async Task<RecognitionAuthToken> GenerateTokenAsync()
        {
            try
            {
                var response = await
                    _hcmClient.CreateService<IRecognition>().GetAuthTokenAsync(_appUtil.SelectedClient.ClientId, (long)_appUtil.SelectedClient.EmployeeUid);

                // Only a 200 response is read; any other status returns null and leaves
                // IsValidRecognitionSession unchanged.
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    RecognitionAuthToken recognitionAuthToken =
                        await ServiceHelper<RecognitionAuthToken>.ReadResponse(response);

                    // The token is serialized back to JSON because SecureStorage stores only
                    // strings.
                    string tokenJson = JsonConvert.SerializeObject(recognitionAuthToken);

                    await Microsoft.Maui.Storage.SecureStorage.SetAsync("RecognitionToken", tokenJson);
                    // The flag is set only after storage succeeds; if SetAsync throws, this line
                    // is skipped and control goes to a catch block.
                    _appUtil.IsValidRecognitionSession = true;

                    return recognitionAuthToken;
                }
                else
                {
                    return null;
                }
            }
            catch (ApiException ex)
            {
                // Refit API failures and any other exception are logged and turned into null, so
                // callers check for null instead of catching.
                _logger.ReportException(ex);
                return null;
            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
                return null;
            }
        }
    }
}
