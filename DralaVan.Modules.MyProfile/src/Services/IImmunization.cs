/*
 * Declares the remote immunization and antigen-test endpoints as a Refit interface, so the client
 * is generated from these attributes rather than hand-written. Record methods return the raw
 * response, leaving status checks and body parsing to callers.
 */
using System.Net.Http;
using System.Threading.Tasks;
using DralaVan.Modules.MyProfile.Models.Immunization;
using Refit;

namespace DralaVan.Modules.MyProfile.Services;

public interface IImmunization
{
    /// <summary>
    /// Refit deserializes the body into a bool and throws ApiException on a non-success status,
    /// unlike the methods returning HttpResponseMessage.
    /// </summary>
    [Get("/mobilehrservice/api/v1/immunization/company/{companyId}/feature")]
    Task<bool> ImmunizationFeatureCheck(int companyId);
    
    /// <summary>
    /// The {clientId} and {employeeUid} placeholders bind by name to the matching method
    /// parameters.
    /// </summary>
    [Get("/mobilehrservice/api/v2/immunization/clients/{clientId}/employees/{employeeUid}/")]
    Task<HttpResponseMessage> GetImmunizationRecords(int clientId, long employeeUid);
    
    [Get("/mobilehrservice/api/v2/immunization/getimmunizationtypesdata")]
    Task<HttpResponseMessage> GetImmunizationTypesData();

    /// <summary>
    /// Refit serializes the [Body] payload as the request content.
    /// </summary>
    [Post("/mobilehrservice/api/v2/immunization/clients/{clientId}/employees/{employeeUid}/add")]
    Task<HttpResponseMessage> CreateImmunizationRecord(int clientId, long employeeUid,
        [Body] PersonImmunizationRequest payload);

    [Put("/mobilehrservice/api/v2/immunization/update")]
    Task<HttpResponseMessage> UpdateImmunizationRecord([Body] PersonImmunizationRequest payload);

    [Delete("/mobilehrservice/api/v1/immunization/{immunizationId}/delete")]
    Task<HttpResponseMessage> DeleteImmunizationRecord(string immunizationId);

    [Post("/mobilehrservice/api/v1/antigentest/clients/{clientId}/employees/{employeeUid}")]
    Task<HttpResponseMessage> CreateTestRecord(int clientId, long employeeUid,
        [Body] PersonAntigenTestRequest payload);

    [Put("/mobilehrservice/api/v1/antigentest/update")]
    Task<HttpResponseMessage> UpdateTestRecord([Body] PersonAntigenTestRequest payload);

    /// <summary>
    /// The test id is a string that is substituted straight into the path.
    /// </summary>
    [Delete("/mobilehrservice/api/v1/antigentest/{testId}")]
    Task<HttpResponseMessage> DeleteTestRecord(string testId);
}
