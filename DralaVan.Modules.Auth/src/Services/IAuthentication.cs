/*
 * Refit client for the authentication endpoints: password login, sending and validating MFA
 * challenges, and SSO lookups. Every method returns the raw HttpResponseMessage, so callers read
 * the status and parse the body themselves. Refit sends any parameter that is neither the body nor
 * in the route template as a query string value.
 */
using System.Net.Http;
using Microsoft.Maui.ApplicationModel;
using Refit;
using System.Threading.Tasks;
using DralaVan.Modules.Auth.Models;
using DralaVan.Shared.Models;

namespace DralaVan.Modules.Auth.Services
{
    public interface IAuthentication
    {
        [Post("/mobileinfrastructureservice/api/v2_2/Authenticate")]
        Task<HttpResponseMessage> GetAuthentication([Body(BodySerializationMethod.UrlEncoded)] PasswordTokenRequestModel model, bool changeClient, bool isPasswordAuthenticate);

        [Post("/mobileinfrastructureservice/api/v2_2/MFA/SendChallenge")]
        Task<HttpResponseMessage> SendMfaChallengeCode(string sessionId, string choice, int phoneNumberId);

        /// <summary>
        /// The model goes in the form body, and the session, code and client values go in the query
        /// string.
        /// </summary>
        [Post("/mobileinfrastructureservice/api/v2_2/MFA/Challenge")]
        Task<HttpResponseMessage> ValidateMFA([Body(BodySerializationMethod.UrlEncoded)] MFAValidateChallengeModel model, string sessionId, string challengeCode, string client_id, string client_secret, bool isGoogleAuthenticator);

        // SSO
        [Get("/mobileinfrastructureservice/api/v3/GetSSOIdentityProvider?username={username}")]
        Task<HttpResponseMessage> GetSSOIdentityProvider(string username);

        [Post("/mobileinfrastructureservice/api/v2_2/GetAuthorizedUserInfo")]
        Task<HttpResponseMessage> GetAuthorizedUserInfo([Body(BodySerializationMethod.UrlEncoded)] SSOUserInfoRequestModel model);
    }
}
