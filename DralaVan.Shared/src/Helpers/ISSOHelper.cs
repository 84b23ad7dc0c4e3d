/*
 * Gets an SSOPartnerResponse for a given AppFeature value, asynchronously.
 */
using DralaVan.Shared.Enums;
using DralaVan.Shared.Models.Common;
using System.Threading.Tasks;

namespace DralaVan.Shared.Helpers
{
    public interface ISSOHelper
    {
        Task<SSOPartnerResponse> GetSSOLink(AppFeature feature);
    }
}
