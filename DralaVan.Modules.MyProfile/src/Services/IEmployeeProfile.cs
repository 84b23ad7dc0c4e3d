/*
 * Refit interface for the profile screens. Refit builds the HTTP client, filling each {name} in a
 * route from the parameter of that name and sending [Body] arguments as the request body. The
 * calls span several service paths: mobilehrservice for profile, contact, ZIP code, photo and
 * emergency contacts, hcmcore for person PATCH edits, and performapi and processflow for pending
 * changes and cancellation. Points and skills lookups are included too. Most methods return
 * HttpResponseMessage, so callers check the status and read the content themselves.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Refit;
using DralaVan.Modules.MyProfile.Models;
using DralaVan.Modules.TasksAndNotifications.Models;
using DralaVan.Modules.MyProfile.Models.Immunization;
using DralaVan.Shared.Models.Person;

namespace DralaVan.Modules.MyProfile.Services
{
    public interface IEmployeeProfile
    {
        /// <summary>
        /// Here the ids travel as strings, while several other calls take int and long; action=6 is
        /// a fixed query value.
        /// </summary>
        [Get("/mobilehrservice/api/v5/company/{companyId}/clients/{clientId}/employees/{employeeUId}/employeeprofile?action=6")]
        Task<HttpResponseMessage> GetEmployeeProfile(string companyId,string clientId, string employeeUId);

        [Put("/mobilehrservice/api/v2/employeepersonal")]
        Task<HttpResponseMessage> UpdateEmployeePersonalInfo([Body] EmployeePersonalModel employeePersonalModel);

        [Put("/mobilehrservice/api/v2/employeecontact")]
        Task<HttpResponseMessage> UpdateEmployeeContactInfo([Body] EmployeeContactModel employeeContactModel);

        /// <summary>
        /// This call returns an IObservable rather than a Task, and the Guid is the checkpoint
        /// instance uid.
        /// </summary>
        [Get("/mobilehrservice/api/v2/clients/{clientId}/employees/{employeeUId}/pendingchanges/{checkpointInstanceUid}")]
        IObservable<CheckpointState> GetPendingChanges(string clientId, string employeeUId, Guid checkpointInstanceUid);

        /// <summary>
        /// A typed result, which Refit deserializes from the response into ConstantLookup.
        /// </summary>
        [Get("/mobilehrservice/api/v2/clients/{clientId}/employees/{employeeUid}/ConstantLookup")]
        Task<ConstantLookup> GetConstantValues(int clientId, long employeeUId);

        [Get("/mobilehrservice/api/v2/clients/{clientId}/employees/{employeeUid}/zipcodes/{zipCode}")]
        Task<HttpResponseMessage> CheckZipCode(int clientId, long employeeUId,string zipCode);

        /// <summary>
        /// Deletes by the employee Guid, not by the numeric uid that UploadPhotoRequestModel
        /// carries as EmployeeUId.
        /// </summary>
        [Delete("/mobilehrservice/api/v2/employeeprofilephoto/delete/{employeeGuid}")]
        Task<HttpResponseMessage> DeletePhoto(Guid employeeGuid);

        [Post("/mobilehrservice/api/v2/employeeprofilephoto/upload")]
        Task<HttpResponseMessage> UploadPhoto([Body] UploadPhotoRequestModel uploadPhotoRequestModel);

        /// <summary>
        /// A typed result, deserialized into EmergencyContactDetailsModel.
        /// </summary>
        [Get("/mobilehrservice/api/v2/clients/{clientId}/employees/{employeeUid}/employeeemergencycontacts?action=6")]
        Task<EmergencyContactDetailsModel> GetEmergencyContacts(string clientId, string employeeUId);

        [Patch("/mobilehrservice/api/v2/clients/{clientId}/employees/{employeeId}/emergencycontacts/{contactId}")]
        Task<HttpResponseMessage> UpdateEmergencyContacts(int clientId, long employeeId, Guid contactId, [Body] EmergencyContactModel contact);

        [Post("/mobilehrservice/api/v2/clients/{clientId}/employees/{employeeId}/addemergencycontact")]
        Task<HttpResponseMessage> AddEmergencyContact(int clientId, long employeeId, [Body] EmergencyContactModel contact);

        /// <summary>
        /// Deletion is keyed by tenant and person strings, not by client id and employee number as
        /// the update and add calls are.
        /// </summary>
        [Delete("/mobilehrservice/api/v2/tenants/{tenantId}/persons/{personId}/deleteemergencycontact/{contactId}")]
        Task<HttpResponseMessage> DeleteEmergencyContact(string tenantId, string personId, string contactId);

        /// <summary>
        /// Uses the v3 route with Guid ids, whereas UpdateContactInfo uses v2 with string ids.
        /// </summary>
        [Patch("/hcmcore/v3/tenants/{tenantid}/persons/{personid}")]
        Task<HttpResponseMessage> UpdatePersonInfo(Guid tenantid, Guid personid, PersonNameEdit model);

        [Patch("/hcmcore/v2/tenants/{tenantid}/persons/{personid}")]
        Task<HttpResponseMessage> UpdateContactInfo(string tenantid, string personid, ContactInfoEdit model);

        [Get("/performapi/api/CheckpointInstanceState/GetCheckpointState/{checkpointInstanceUid}")]
        Task<HttpResponseMessage> GetPendingPersonChanges(Guid checkpointInstanceUid);

        /// <summary>
        /// The request body is the bare checkpoint Guid.
        /// </summary>
        [Post("/performapi/api/EmployeeCheckpointInstance/Cancel")]
        Task<HttpResponseMessage> CancelPendingChanges([Body] Guid checkpointInstanceUid);

        /// <summary>
        /// The process-flow cancel is keyed by company and takes a CancelReason body.
        /// </summary>
        [Put("/processflow/v1/company/{companyId}/workflow-instances/{checkpointInstanceUid}/cancel")]
        Task<HttpResponseMessage> CancelPendingProcessFlowChanges(string companyId, Guid checkpointInstanceUid, [Body] CancelReason model);

        /// <summary>
        /// The query fixes filter to the literal text null and isExpired to false, so every call
        /// sends the same filter and expiry values.
        /// </summary>
        [Get("/PointsIncidents/v1/Client/{clientId}/Points/{employeeId}?filter=null&isExpired=false")]
        Task<HttpResponseMessage> GetPointsIncidents(int clientId, long employeeId);

        /// <summary>
        /// Company and person ids are passed as strings.
        /// </summary>
        [Get("/personskills/v1/company/{companyId}/person/{personId}/getskillsandprocessflow")]
        Task<HttpResponseMessage> GetCurrentSkills(string companyId, string personId);
    }
}
