/*
 * Refit call that looks up single sign-on settings by partner name and returns the raw response.
 */
using Refit;

namespace DralaVan.Shared.Services
{
    public interface ISSOByPartner
    {
        [Get("/mobileinfrastructureservice/api/v3/GetSSOByPartner?partnerName={partner}")]
        Task<HttpResponseMessage> GetSSOByPartner(string partner);
    }
}
