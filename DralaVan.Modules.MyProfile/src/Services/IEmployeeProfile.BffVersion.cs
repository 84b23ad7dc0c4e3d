/*
 * Declares the HTTP calls for an employee's profile as a Refit interface, which Refit turns into a
 * generated client. The calls cover personal and contact details, emergency contacts, the profile
 * photo, lookup values, zip code checks and pending changes tied to a checkpoint instance.
 * Placeholders in each route are filled from the method's arguments. Any argument that is not in
 * the route and not marked [Body] is added to the query string. Calls that return
 * HttpResponseMessage leave the status check and body parsing to the caller, while typed returns
 * are deserialized by Refit.
 */
using DralaVan.Modules.MyProfile.Models;
using DralaVan.Modules.MyProfile.Models.Person;
using DralaVan.Modules.TasksAndNotifications.Models;
using DralaVan.Shared.ApiContracts;
using Refit;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace DralaVan.Modules.MyProfile.Services
{
    /// <summary>
    /// This file houses the Refit Interface used for Employee Profile functions
    /// </summary>
    public interface IEmployeeProfile: IApiContract
    {
        [Get("/api/EmployeeProfile/get?companyId={companyId}&clientId={clientId}&employeeUid={employeeUid}")]
        Task<HttpResponseMessage> GetEmployeeProfile(string companyId, string clientId, string employeeUId);

        /// <summary>
        /// The Headers attribute makes the JSON content type and Accept header explicit for the
        /// serialized personal model body.
        /// </summary>
        [Put("/api/EmployeeProfile/UpdatePersonalInfo")]
        [Headers("Content-Type: application/json", "Accept: application/json")]
        Task<HttpResponseMessage> UpdateEmployeePersonalInfo([Body] EmployeePersonalModel employeePersonalModel);

        [Put("/api/EmployeeProfile/UpdateContactInfo")]
        [Headers("Content-Type: application/json", "Accept: application/json")]
        Task<HttpResponseMessage> UpdateEmployeeContactInfo([Body] EmployeeContactModel employeeContactModel);

        /// <summary>
        /// The pending state comes back as an observable stream of CheckpointState, not as a task,
        /// so callers subscribe to receive it.
        /// </summary>
        [Get("/api/EmployeeProfile/GetPendingChanges?clientId={clientId}&employeeUid={employeeUid}&checkpointInstanceUid={checkpointInstanceUid}")]
        IObservable<CheckpointState> GetPendingChanges(string clientId, string employeeUId, Guid checkpointInstanceUid);

        [Get("/api/EmployeeProfile/GetConstantValues?clientId={clientId}&employeeUid={employeeUid}")]
        Task<ConstantLookup> GetConstantValues(int clientId, long employeeUId);

        [Post("/api/EmployeeProfile/CheckZipCode?clientId={clientId}&employeeUid={employeeUid}&zipCode={zipCode}")]
        Task<HttpResponseMessage> CheckZipCode(int clientId, long employeeUId, string zipCode);

        [Delete("/api/EmployeeProfile/DeletePhoto?employeeGuid={employeeGuid}")]
        Task<HttpResponseMessage> DeletePhoto(Guid employeeGuid);

        [Post("/api/EmployeeProfile/UploadPhoto")]
        Task<HttpResponseMessage> UploadPhoto([Body] UploadPhotoRequestModel uploadPhotoRequestModel);

        /// <summary>
        /// The clientId argument is sent under the tenantId query key.
        /// </summary>
        [Get("/api/EmployeeProfile/GetEmergencyContacts?tenantId={clientId}&employeeUid={employeeUid}")]
        Task<EmergencyContactDetailsModel> GetEmergencyContacts(string clientId, string employeeUId);

        /// <summary>
        /// The clientId, employeeId and contactId arguments are not in the route, so Refit appends
        /// them as query parameters, and the contact itself is sent as the body.
        /// </summary>
        [Put("/api/EmployeeProfile/UpdateEmergencyContact")]
        Task<HttpResponseMessage> UpdateEmergencyContacts(int clientId, long employeeId, Guid contactId, [Body] EmergencyContactModel contact);

        [Post("/api/EmployeeProfile/AddEmergencyContact")]
        Task<HttpResponseMessage> AddEmergencyContact(int clientId, long employeeId, [Body] EmergencyContactModel contact);

        [Delete("/api/EmployeeProfile/DeleteEmergencyContact?tenantId={tenantId}&personId={personId}&contactId={contactId}")]
        Task<HttpResponseMessage> DeleteEmergencyContact(string tenantId, string personId, string contactId);
       
        [Put("/api/EmployeeProfile/UpdatePersonInfo")]
        Task<HttpResponseMessage> UpdatePersonInfo(Guid tenantid, Guid personid, [Body] PersonNameEdit model);

        /// <summary>
        /// This uses the same route as UpdateEmployeeContactInfo, but it sends a ContactInfoEdit
        /// body and passes the tenant and person ids as query parameters.
        /// </summary>
        [Put("/api/EmployeeProfile/UpdateContactInfo")]
        Task<HttpResponseMessage> UpdateContactInfo(string tenantid, string personid, [Body] ContactInfoEdit model);

        [Get("/api/EmployeeProfile/GetPendingPersonChanges?checkpointInstanceUid={checkpointInstanceUid}")]
        Task<HttpResponseMessage> GetPendingPersonChanges(Guid checkpointInstanceUid);

        [Post("/api/EmployeeProfile/CancelPendingChanges?checkpointInstanceUid={checkpointInstanceUid}")]
        Task<HttpResponseMessage> CancelPendingChanges(Guid checkpointInstanceUid);

        /// <summary>
        /// The company id and checkpoint instance go in the query, with the checkpointInstanceUID
        /// key spelled in capitals, and the cancel reason is sent as the body.
        /// </summary>
        [Post("/api/EmployeeProfile/CancelPendingProcessFlowChanges?companyId={companyId}&checkpointInstanceUID={checkpointInstanceUid}")]
        Task<HttpResponseMessage> CancelPendingProcessFlowChanges(string companyId, Guid checkpointInstanceUid, [Body] CancelReason model);
    }
}
