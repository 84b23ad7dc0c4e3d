/*
 * Refit contract for the person-skills HTTP API. Each call puts the company and person ids in the
 * route and returns the raw response for the caller to parse.
 */
using Refit;

namespace DralaVan.Modules.Skills.Services;

public interface ISkill
{
    [Get("/personskills/v1/company/{companyId}/person/{personId}/getskillsandprocessflow")]
    Task<HttpResponseMessage> GetCurrentSkills(string companyId, string personId);

    [Get("/personskills/v1/company/{companyId}/person/{personId}/relatedSkills")]
    Task<HttpResponseMessage> GetRelatedSkills(string companyId, string personId);

    [Post("/personskills/v1/company/{companyId}/person/{personId}/skills")]
    Task<HttpResponseMessage> UpdateSkills(string companyId, string personId, [Body] HttpContent content);
}
