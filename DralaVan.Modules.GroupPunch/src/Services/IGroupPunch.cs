/*
 * Declares the HTTP calls to the group punch backend and related time services as a Refit
 * contract; Refit builds the implementation at runtime and fills each {placeholder} in a route
 * from the parameter of the same name. Calls returning HttpResponseMessage leave status checks and
 * body reading to the caller. Calls returning models have Refit deserialize the JSON body and
 * throw an ApiException on a non-success status.
 */
using DralaVan.Modules.GroupPunch.Models;
using DralaVan.Shared.Models.TimeCard;
using Refit;

namespace DralaVan.Modules.GroupPunch.Services;

public interface IGroupPunch
{
    [Get("/grouppunch/v1/clientId/{clientId}/groups")]
    Task<HttpResponseMessage> GetPunchGroups(int clientId);

    [Get("/grouppunch/v1/clientId/{clientId}/employees")]
    Task<HttpResponseMessage> GetAllEmployees(int clientId);

    /// <summary>
    /// The record count is fixed in the route, so every call asks for 20 punches and callers cannot
    /// change it through this method.
    /// </summary>
    [Get("/grouppunch/v1/clientId/{clientId}/punchhistory?NumberOfRecords=20")]
    Task<List<RecentPunch>> GetRecentPunches(int clientId);

    [Get("/grouppunch/v1/clientId/{clientId}/group/{groupId}/grouppunchemployees")]
    Task<HttpResponseMessage> GetGroupEmployees(int clientId, Guid groupId);

    [Post("/grouppunch/v1/clientId/{clientId}/savegrouppunch")]
    Task<HttpResponseMessage> PostGroup(int clientId, [Body(BodySerializationMethod.Serialized)] GroupRequest requestmodel);

    /// <summary>
    /// Sends the same body as PostGroup and differs from it only in the PUT verb and the upsert
    /// route.
    /// </summary>
    [Put("/grouppunch/v1/clientId/{clientId}/upsertgrouppunch")]
    Task<HttpResponseMessage> UpsertGroup(int clientId, [Body(BodySerializationMethod.Serialized)] GroupRequest requestmodel);

    [Post("/grouppunch/v1/clientId/{clientId}/savegrouppunchemployees")]
    Task<HttpResponseMessage> PostGroupEmployees(int clientId, [Body(BodySerializationMethod.Serialized)] List<GroupEmployeeRequest> requestmodel);

    [Get("/TimePrivate/v1/{clientId}/laborcategories/detail")]
    Task<HttpResponseMessage> GetLaborCategories(int clientId);

    [Post("/grouppunch/v1/clientId/{clientId}/punchemployeegroup")]
    Task<HttpResponseMessage> SumbitGroupPunch(int clientId, [Body] GroupPunchModel groupPunch);

    [Get("/grouppunch/v1/clientId/{clientId}/departments")]
    Task<List<GroupPunchDepartment>> GetDepartments(int clientId);

    [Delete("/grouppunch/v1/clientId/{clientId}/group/{groupId}/deletegroup")]
    Task<HttpResponseMessage> DeleteGroup(int clientId, Guid groupId);

    [Delete("/grouppunch/v1/clientId/{clientId}/group/{groupId}/employee/{employeeUid}/deletegrouppunchemployee")]
    Task<HttpResponseMessage> DeleteGroupEmployee(int clientId, Guid groupId, long employeeUid);

    [Get("/ActivityTypeService/v1/clients/{clientId}/employees/{employeeUid}/ActivityTypesForPunchUI")]
    Task<HttpResponseMessage> GetActivityTypes(int clientId, long employeeUid);

    // Work Locations Services
    [Get("/PunchProfileProcessor/api/v1/clients/{clientId}/workLocations")]
    Task<CompanyWorkLocations> GetWorkLocationsByClientId(int clientId);

    /// <summary>
    /// The employee filter is passed in the query string, and its placeholder name must match the
    /// employeeId parameter or Refit cannot bind it.
    /// </summary>
    [Get("/PunchProfileProcessor/api/v1/clients/{clientId}/workLocations?employeeUid={employeeId}")]
    Task<CompanyWorkLocations> GetWorkLocationsByClientIdAndEmployeeUid(int clientId, long employeeId);

    /// <summary>
    /// The flag name is placed into a path segment, so Refit URL-escapes it, and the response body
    /// is read as a JSON boolean.
    /// </summary>
    [Get("/TimeFeatureFlagService/client/{clientId}/feature/{featureFlagName}")]
    Task<bool> GetWorkLocationFeatureFlag(int clientId, string featureFlagName);
}
