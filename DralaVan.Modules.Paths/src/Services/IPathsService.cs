/*
 * Declares the Refit GET contract for the initial experience and the user's collections with
 * assignment data; both results are typed only as object.
 */
using Refit;

namespace DralaVan.Modules.Paths.Services
{
    public interface IPathsService
    {
        [Get("/paths/paths-sls-api-v2/collections/mobile/v2/initialexperience")]
        Task<object> GetInitialExperienceAsync();
        [Get("/paths/paths-sls-api-v2/usercollections?getAssignmentData=true")]
        Task<object> GetUserCollectionsAsync();
    }
}
