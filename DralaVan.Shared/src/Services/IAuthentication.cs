/*
 * Refit interface for the token endpoints, each returning the raw HttpResponseMessage, so callers
 * check the status and read the body themselves.
 */
using DralaVan.Shared.Models;
using System.Net.Http;
using System.Threading.Tasks;
using Refit;

namespace DralaVan.Shared.Services
{
    public interface IAuthentication
    {
        /// <summary>
        /// Sends the refresh model as a form-url-encoded body.
        /// </summary>
        [Post("/mobileinfrastructureservice/api/v2_2/RefreshToken")]
        Task<HttpResponseMessage> RefreshAuthToken([Body(BodySerializationMethod.UrlEncoded)] RefreshTokenRequestModel model);

        /// <summary>
        /// Sends the exchange model through the client's configured content serializer.
        /// </summary>
        [Post("/mobileinfrastructureservice/api/v2_2/ExchangeAccessToken")]
        Task<HttpResponseMessage> ExchangeAuthToken([Body(BodySerializationMethod.Serialized)] ExchangeTokenRequestModel model);
    }
}
