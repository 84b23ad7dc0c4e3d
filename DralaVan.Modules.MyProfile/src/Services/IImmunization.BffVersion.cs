/*
 * Declares the Refit client for immunization data: a feature check, reading records and type data,
 * and separate create, update and delete calls for immunization records and antigen test records.
 * Creates identify the employee through query parameters, updates send only the request payload,
 * and deletes take the record or test id.
 */
using DralaVan.Modules.MyProfile.Models.Immunization;
using DralaVan.Shared.ApiContracts;
using Refit;
using System.Net.Http;
using System.Threading.Tasks;

namespace DralaVan.Modules.MyProfile.Services
{
    /// <summary>
    /// This file houses the Refit Interface used for Immunization functions
    /// </summary>
    public interface IImmunization : IApiContract
    {
        /// <summary>
        /// The response is deserialized straight to a bool. The route has no /api prefix, and the
        /// companyId argument is sent under the clientId key.
        /// </summary>
        [Get("/immunization/v1/piiCheckImmunizationFeature?clientId={companyId}")]
        Task<bool> ImmunizationFeatureCheck(int companyId);

        [Get("/api/immunization/records?clientId={clientId}&employeeUid={employeeUid}")]
        Task<HttpResponseMessage> GetImmunizationRecords(int clientId, long employeeUid);

        [Get("/api/immunization/types-data")]
        Task<HttpResponseMessage> GetImmunizationTypesData();

        [Post("/api/immunization/record?clientId={clientId}&employeeUid={employeeUid}")]
        Task<HttpResponseMessage> CreateImmunizationRecord(int clientId, long employeeUid, [Body] PersonImmunizationRequest payload);

        /// <summary>
        /// No client or employee ids are passed, so the payload alone identifies the record being
        /// updated.
        /// </summary>
        [Put("/api/immunization/record")]
        Task<HttpResponseMessage> UpdateImmunizationRecord([Body] PersonImmunizationRequest payload);

        [Delete("/api/immunization/record?immunizationId={immunizationId}")]
        Task<HttpResponseMessage> DeleteImmunizationRecord(string immunizationId);

        /// <summary>
        /// Test records have their own routes under record/test, and the body is the antigen test
        /// request, not the immunization request.
        /// </summary>
        [Post("/api/immunization/record/test?clientId={clientId}&employeeUid={employeeUid}")]
        Task<HttpResponseMessage> CreateTestRecord(int clientId, long employeeUid, [Body] PersonAntigenTestRequest payload);

        [Put("/api/immunization/record/test")]
        Task<HttpResponseMessage> UpdateTestRecord([Body] PersonAntigenTestRequest payload);

        [Delete("/api/immunization/record/test?testId={testId}")]
        Task<HttpResponseMessage> DeleteTestRecord(string testId);
    }
}
