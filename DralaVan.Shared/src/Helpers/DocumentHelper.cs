/*
 * Downloads a document from a URL into the app's cache directory and returns the local file path,
 * reusing a cached file of the same name when one exists. The caller's ServiceClients value picks
 * the HTTP client through SetHttpClient. Non-success responses return null, and exceptions are
 * logged and also return null.
 */
using DralaVan.Shared.Config;
using DralaVan.Shared.Logging;
using DralaVan.Shared.ServiceClients;
using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using DralaVan.Shared.Enums;
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.Maui.Storage;

namespace DralaVan.Shared.Helpers
{
    public class DocumentHelper : IDocumentHelper
    {
        #region Private Members
        private readonly ILogger _logger;
        private readonly IAuthenticatedSecureClient _authenticatedSecureClient;
        private readonly IMobileAuthHcmClient _mobileAuthHcmClient;
        private readonly IAuthenticatedApimClient _authenticatedAPIMClient;
        #endregion

        #region COnstructor
        public DocumentHelper(
            IAuthenticatedSecureClient authenticatedSecureClient,
            IMobileAuthHcmClient mobileAuthHcmClient,
            IAuthenticatedApimClient authenticatedApimClient,
            ILogger logger)
        {
            _authenticatedSecureClient = authenticatedSecureClient;
            _mobileAuthHcmClient = mobileAuthHcmClient;
            _authenticatedAPIMClient = authenticatedApimClient;
            _logger = logger;
        }
        #endregion

        #region Public Methods  

        /// <summary>
        /// Attempt to file from cache directory if it exists else retrieve and download the file from url
        /// </summary>
        /// <param name="documentName">Name of downloaded file</param>
        /// <param name="url">Download url</param>
        /// <returns></returns>
        public async Task<string> DownloadDocument(
            string documentName,
            string url,
            Enums.ServiceClients serviceClient,
            bool isValidFileName = false)
        {
            try
            {
                var message = new HttpRequestMessage(HttpMethod.Get, url);
                //S3 URL sometimes has "+" character, we need to encode it to "%2B"
                if (message.RequestUri.AbsoluteUri.Contains("s3.amazonaws.com/"))
                {
                    // The whole absolute URI string is rewritten and parsed again, so every plus
                    // sign in both path and query is encoded.
                    var encodedUri = new Uri(message.RequestUri.AbsoluteUri.Replace("+", "%2B"));
                    message.RequestUri = encodedUri;
                }
                // Appends .pdf unless the name already ends with it in any letter case: Payslip
                // becomes Payslip.pdf, while REPORT.PDF is kept as is.
                var fileName = documentName.ToLower().EndsWith(".pdf") ? documentName : documentName + ".pdf";
                if (isValidFileName)
                {
                    // With isValidFileName the name is used exactly as given, with no extension
                    // added.
                    fileName = documentName;
                }
                // The cache key is the file name alone, so two URLs with the same document name
                // share one cached file.
                var filename = Path.Combine(FileSystem.CacheDirectory, fileName);

                // Check if the file is available on cache directory. If yes return it
                if (File.Exists(filename))
                {
                    // A cache hit returns without a network call, even if the remote file has
                    // changed since.
                    return filename;
                }

                // Get Http client
                HttpClient httpClient = SetHttpClient(serviceClient);

                // Get Response from URL
                HttpResponseMessage response = await httpClient.SendAsync(message);
                // A non-success status returns null before any file is created.
                if (!response.IsSuccessStatusCode)
                {
                    return null;
                }

                try
                {
                    // File.Create overwrites any existing file at this path.
                    using (var newFile = File.Create(filename))
                    {
                        //Copying content from source to destination
                        var data = await response.Content.ReadAsStreamAsync();
                        await data.CopyToAsync(newFile);
                    }
                }
                catch
                {
                    // The partial file left by a failed copy is deleted, so the cache check above
                    // cannot return it later; the rethrow reaches the outer catch, which logs and
                    // returns null.
                    File.Delete(filename);
                    throw;
                }

                return filename;

            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
                return null;
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Three cases reuse the injected clients with their own configuration. TalentAPIClient
        /// gets a new HttpClient with default settings on each call, and any other value falls back
        /// to the secure client.
        /// </summary>
        private HttpClient SetHttpClient(Enums.ServiceClients serviceClient)
        {
            switch (serviceClient)
            {
                case Enums.ServiceClients.HcmClient:
                    return _authenticatedSecureClient.GetClientInstance();
                case Enums.ServiceClients.MobileAuthHcmClient:
                    return _mobileAuthHcmClient.GetClientInstance();
                case Enums.ServiceClients.AuthenticatedApimClient:
                    return _authenticatedAPIMClient.GetHttpClient();
                case Enums.ServiceClients.TalentAPIClient:
                    return new HttpClient();
                default:
                    return _authenticatedSecureClient.GetClientInstance();
            }
        }
        #endregion
    }
}
