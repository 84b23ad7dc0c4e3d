/*
 * Refit contract for employee punch traffic. It covers recent punches, online and offline punch
 * submission, attestations (meal, custom and pay-item), labor codes and departments, mobile-punch
 * permission, timesheet edits to punches and hour entries, and work locations. Methods typed with
 * a model get a deserialized body. Methods returning HttpResponseMessage hand back the raw
 * response for the caller to check and parse.
 */
using System.Net.Http;
using DralaVan.Modules.TimeCard.Models;
using DralaVan.Shared.Models.TimeCard;
using Refit;

namespace DralaVan.Modules.TimeCard.Services
{
    public interface ITimePunchService
    {
        /// <summary>
        /// Same route as GetRecentPunchesAsync. This variant exposes the result as an observable of
        /// the deserialized list, while the other returns the raw response.
        /// </summary>
        [Get("/mobiletimepunchservice/api/v1/time/clients/{clientId}/employees/{employeeId}/punches")]
        IObservable<List<Punch>> GetRecentPunches(int clientId, long employeeId);

        [Get("/mobiletimepunchservice/api/v1/time/clients/{clientId}/employees/{employeeId}/punches")]
        Task<HttpResponseMessage> GetRecentPunchesAsync(int clientId, long employeeId);

        [Post("/mobiletimepunchservice/api/v1/time/submitpunch")]
        Task<PunchResponse> PostPunch([Body] Punch punch);

        /// <summary>
        /// Shares its route with PostOfflinePunch. This one sends a whole list of queued punches as
        /// the body, while the other sends a single punch and gets a deserialized PunchResponse.
        /// </summary>
        [Post("/mobiletimepunchservice/api/v1/time/submitofflinepunch")]
        Task<HttpResponseMessage> PostOfflinePunchesAsync([Body] List<OfflinePunch> punch);

        [Post("/mobiletimepunchservice/api/v1/time/submitAttestation")]
        Task<bool> SubmitAttestation([Body] AttestationSurvey survey);

        /// <summary>
        /// usePunchProfile is bound into the query string through the template and defaults to
        /// false when the caller omits it.
        /// </summary>
        [Get("/mobiletimepunchservice/api/v2/laborcodes/clients/{clientId}/employees/{employeeUid}/laborcategoriesanddepartments?usePunchProfile={usePunchProfile}")]
        Task<LaborCategoriesAndDepartments> GetLaborCategoriesAndDeptsForEmployee(int clientId, long employeeUid, bool usePunchProfile = false);

        [Post("/mobiletimepunchservice/api/v1/time/submitofflinepunch")]
        Task<PunchResponse> PostOfflinePunch([Body] OfflinePunch punch);

        [Post("/public/TimeData/v1/clients/{clientId}/employees/{employeeId}/bulkPunches")]
        Task<HttpResponseMessage> SubmitBulkPunches(int clientId, long employeeId, [Body] EmployeeBulkPunchesRequest request);

        /// <summary>
        /// date is a string path segment, so the caller chooses its format. Refit does not format
        /// it.
        /// </summary>
        [Get("/PunchProfileProcessor/api/clients/{clientId}/mealattestation/questions/{date}")]
        Task<HttpResponseMessage> GetMealAttestationQuestions(int clientId, string date);

        [Get("/PunchProfileProcessor/api/v2/clients/{clientId}/employees/{employeeUid}/customAttestationQuestions")]
        Task<HttpResponseMessage> GetCustomAttestationQuestions(int clientId, long employeeUid);

        [Post("/PunchProfileProcessor/api/v2/clients/{clientId}/employees/{employeeUid}/customAttestationResponse")]
        Task<HttpResponseMessage> PostCustomAttestationResponse(int clientId, long employeeUid, [Body] CustomAttestation customAttestation);

        /// <summary>
        /// Unlike the other calls, this one takes the employee id as a string and has no client id
        /// in the route.
        /// </summary>
        [Get("/time/v1/employees/{employeeId}/isMobilePunchAllowed")]
        Task<HttpResponseMessage> GetMobilePunchInformation(string employeeId);

        [Get("/PunchProfileProcessor/api/payItemAttestation/clients/{clientId}/employees/{employeeUid}")]
        Task<HttpResponseMessage> GetPayItemAttestation(int clientId, long employeeUid);
        
        /// <summary>
        /// Only the list of pay items is sent. No client or employee id is in the route, so any
        /// identifiers must travel inside each PayItemRequest.
        /// </summary>
        [Post("/time/v2/employee/OtherPayItems")]
        Task<HttpResponseMessage> SavePayItemAttestation([Body] List<PayItemRequest> request);

        /// <summary>
        /// The language argument goes out as the Accept-Language header rather than in the URL.
        /// </summary>
        [Get("/time/v4/LaborCategoryItemsForPunch/{clientId}/{employeeId}")]
        Task<List<LaborCategoryItemsForEmployee>> GetLaborCodesForEmployee(int clientId, long employeeId, [Header("Accept-Language")] string language);

        // editTimesheet
        [Post("/timedetail/v1/punch")]
        Task<HttpResponseMessage> EditEmployeePunch([Body] EmployeeEditPunchModel request);

        /// <summary>
        /// Adds punches through a separate route from EditEmployeePunch, which posts to the
        /// singular punch path.
        /// </summary>
        [Post("/timedetail/v1/punches")]
        Task<HttpResponseMessage> AddEmployeePunch([Body] EmployeePunchesRequest request);

        /// <summary>
        /// Edits the hour record through the hour route. EditEmployeeHourEntry sends the same
        /// HourTimecard body type to the hourentry route instead.
        /// </summary>
        [Put("/timedetail/v1/clients/{clientId}/employees/{employeeId}/hour")]
        Task<HttpResponseMessage> EditEmployeeHour(int clientId, long employeeId,
            [Body] HourTimecard request);

        [Put("/timedetail/v1/clients/{clientId}/employees/{employeeId}/hourentry")]
        Task<HttpResponseMessage> EditEmployeeHourEntry(int clientId, long employeeId,
            [Body] HourTimecard request);

        [Post("/timedetail/v1/clients/{clientId}/employees/{employeeId}/hourentry")]
        Task<HttpResponseMessage> AddEmployeeHourEntry(int clientId, long employeeId,
            [Body] DralaVan.Shared.Models.TimeSheet.AddHourPayLoad request);
        
        /// <summary>
        /// Hour entries and hours are deleted on separate routes (hourentry versus hour), each
        /// keyed by a Guid in the path.
        /// </summary>
        [Delete("/timedetail/v1/clients/{clientId}/employees/{employeeId}/hourentry/{hourId}")]
        Task<HttpResponseMessage> DeleteEmployeeHourEntry(int clientId, long employeeId,
            Guid hourId);

        [Delete("/timedetail/v1/clients/{clientId}/employees/{employeeId}/hour/{hourId}")]
        Task<HttpResponseMessage> DeleteEmployeeHour(int clientId, long employeeId, Guid hourId);

        /// <summary>
        /// Both the punch pair id and the punch id are needed to address the punch being removed.
        /// </summary>
        [Delete("/timedetail/v1/clients/{clientId}/employees/{employeeId}/punchPair/{punchPairId}/punch/{punchId}")]
        Task<HttpResponseMessage> DeleteEmployeePunch(int clientId, long employeeId, Guid punchPairId, Guid punchId);

        /// <summary>
        /// employeeUid is bound into the query string through the template, so the location list is
        /// filtered to that employee.
        /// </summary>
        [Get("/PunchProfileProcessor/api/v1/clients/{clientId}/workLocations?employeeUid={employeeUid}")]
        Task<HttpResponseMessage> GetWorkLocations(int clientId, long employeeUid);
    }
}
