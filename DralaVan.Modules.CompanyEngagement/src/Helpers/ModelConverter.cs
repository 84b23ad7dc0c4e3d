/*
 * Extension method that wraps a reactions response, together with the caller's page number, in a
 * ReactionsTracking; a null response gives null.
 */
using DralaVan.Modules.CompanyEngagement.Models;
using DralaVan.Shared.Models.CompanyEngagement;

namespace DralaVan.Modules.CompanyEngagement.Helpers;
public static class ModelConverter
{
    public static ReactionsTracking ToModel(this GetReactionsResponse response, int pageNumber)
    {
        if (response == null)
        {
            return null;
        }

        var reaction = new ReactionsTracking
        {
            Reactions = response.Reactions,
            TotalCount = response.TotalCount,
            PageNumber = pageNumber
        };
        return reaction;
    }
}
