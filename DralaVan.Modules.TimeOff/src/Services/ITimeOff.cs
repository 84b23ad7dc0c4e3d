/*
 * Declares the HTTP endpoints for employee and manager time-off work: accrual balances, request
 * lists and details, create, edit, cancel, delete, status updates, schedules, rules and rule
 * validation. Refit builds the client from the attributes, filling each {name} in a route from the
 * same-named parameter and serializing [Body] arguments as the request body. The endpoints span
 * several service prefixes, and their keys differ by prefix: mobiletimeservice and TimeOffManager
 * routes take a long empUid, accruals routes take a Guid employee id, and request ids are strings
 * or Guids depending on the route.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using DralaVan.Modules.TimeOff.Models;
using DralaVan.Shared.Models.TimeOff;
using Refit;

namespace DralaVan.Modules.TimeOff.Services
{
    public interface ITimeOff
    {
        /// <summary>
        /// A typed result: Refit deserializes the body and raises an exception on an error status
        /// instead of returning the response.
        /// </summary>
        [Get("/mobiletimeservice/api/v2/absencemanagement/clients/{clientId}/employees/{empUid}/benefitHoursBalances")]
        Task<TimeOffAccrualModel> GetTimeOffAccrualBalances(int clientId, long empUid);

        /// <summary>
        /// Same resource as GetTimeOffAccrualBalances, but adds an action query value, which is 6
        /// unless the caller passes another, and returns an observable.
        /// </summary>
        [Get("/mobiletimeservice/api/v2/absencemanagement/clients/{clientId}/employees/{empUid}/benefitHoursBalances?action={cacheAction}")]
        IObservable<TimeOffAccrualModel> GetTimeOffAccrualBalancesObservable(int clientId, long empUid, int cacheAction = 6);

        [Get("/mobiletimeservice/api/v2/absencemanagement/clients/{clientId}/employees/{empUid}/timeOffRequests")]
        Task<List<TimeOffRequestsModel>> RetrieveTimeOffRequests(int clientId, long empUid);       

        /// <summary>
        /// Raw-response twin of the observable below. Both use the same v3 route with hasSchedule
        /// in the query string, so with this form the caller reads the status and body itself.
        /// </summary>
        [Get("/mobiletimeservice/api/v3/absencemanagement/timeOffRequests/{timeOffRequestId}/clients/{clientId}/employees/{empUid}?hasSchedule={hasSchedule}")]
        Task<HttpResponseMessage> GetNewTimeOffRequestDetails(string timeOffRequestId, int clientId, long empUid, bool hasSchedule);

        [Get("/mobiletimeservice/api/v3/absencemanagement/timeOffRequests/{timeOffRequestId}/clients/{clientId}/employees/{empUid}?hasSchedule={hasSchedule}")]
        IObservable<TimeOffRequestDetails> GetNewTimeOffRequestDetailsObservable(string timeOffRequestId, int clientId, long empUid, bool hasSchedule);

        /// <summary>
        /// Posts to the v2 route with a NewTodTimeOffRequest body. PostNewTimeOffRequest below uses
        /// v3, a different body type and an IsNewAccrualsUser query flag.
        /// </summary>
        [Post("/mobiletimeservice/api/v2/absencemanagement/timeOffRequests")]
        Task<HttpResponseMessage> PostTodTimeOffRequest([Body] NewTodTimeOffRequest request);  
        
        [Post("/mobiletimeservice/api/v3/absencemanagement/timeOffRequests?IsNewAccrualsUser={isNewAccrualsUser}")]
        Task<HttpResponseMessage> PostNewTimeOffRequest(bool isNewAccrualsUser, [Body] NewTimeOffRequest request);  
        
        /// <summary>
        /// The update uses PUT on a separate update path and carries the same IsNewAccrualsUser
        /// query flag as the create call above.
        /// </summary>
        [Put("/mobiletimeservice/api/v3/absencemanagement/timeOffRequests/update?IsNewAccrualsUser={isNewAccrualsUser}")]
        Task<HttpResponseMessage> UpdateNewTimeOffRequest(bool isNewAccrualsUser, [Body] UpdatedTimeOffRequest request);  
        
        [Delete("/mobiletimeservice/api/v2/absencemanagement/clients/{clientId}/employees/{empUid}/timeOffRequests/{timeOffRequestId}")]
        Task<HttpResponseMessage> DeleteTimeOffRequest(int clientId, long empUid, string timeOffRequestId);

        /// <summary>
        /// Takes the same UpdateTimeOffRequestModel body as UpdateManageTimeOffRequestStatus but
        /// hits a different v2 route.
        /// </summary>
        [Patch("/mobiletimeservice/api/v2/absencemanagement/cancelapprovedtimeoffrequest")]
        Task<HttpResponseMessage> CancelApprovedTimeOffRequest([Body] UpdateTimeOffRequestModel request);

        /// <summary>
        /// This POST and the GET overload below share a path. On the GET, Refit flattens the
        /// request object's public properties into the query string rather than sending a body.
        /// </summary>
        [Post("/absencemanagement/v5/timeOffRequests/timeoffrequestsummary")]
        IObservable<List<ManageTimeOffRequest>> GetManagerTimeOffRequests(GetTimeOffRequestObject request);
        
        [Get("/absencemanagement/v5/timeOffRequests/timeoffrequestsummary")]
        Task<List<ManageTimeOffRequest>> GetManagerTimeOffRequestsNoCache(GetTimeOffRequestObject request);    
        
        /// <summary>
        /// Overload keyed by client id alone, with the action query value defaulting to 6. It
        /// targets a mobiletimeservice route instead of the v5 summary path.
        /// </summary>
        [Get("/mobiletimeservice/api/v2/absencemanagement/clients/{clientId}/getmanagetimeoffrequests?action={cacheAction}")]
        Task<List<ManageTimeOffRequest>> GetManagerTimeOffRequestsNoCache(int clientId, int cacheAction = 6);


        /// <summary>
        /// The manager detail lookup posts its parameters as a body rather than using route values,
        /// and returns typed details.
        /// </summary>
        [Post("/mobiletimeservice/api/v3/absencemanagement/getmanagetimeOffRequestdetails")]
        Task<TimeOffRequestDetails> GetNewManageTimeOffRequestDetails([Body] TimeOffRequestParams timeOffRequestParams);
        
        [Patch("/mobiletimeservice/api/v3/absencemanagement/updatemanagetimeoffrequeststatus")]
        Task<HttpResponseMessage> UpdateManageTimeOffRequestStatus([Body] UpdateTimeOffRequestModel request);

        [Get("/mobiletimeservice/api/v2/client/{clientId}/employee/{employeeId}/schedule")]
        Task<List<ScheduleModel>> GetWorkSchedule(int clientId, long employeeId);
        
        /// <summary>
        /// Accruals routes key employees by Guid, unlike the long empUid used by the
        /// mobiletimeservice routes above.
        /// </summary>
        [Get("/accruals/v1/client/{clientId}/employee/{employeeId}/balance")]
        IObservable<List<AccrualBalancesModel>> GetAccrualBalancesForEmployeeObservable(int clientId, Guid employeeId);
        
        [Get("/accruals/v1/client/{clientId}/employee/{employeeId}/balance")]
        Task<List<AccrualBalancesModel>> GetAccrualBalancesForEmployee(int clientId, Guid employeeId);

        [Get("/TimeOffManager/v1/timeoffrequest/client/{clientId}/employee/{empUid}/TimeOffRequestsForEmployee")]
        Task<HttpResponseMessage> GetTimeOffRequestsForEmployee(int clientId, long empUid);

        [Get("/TimeOffManager/v1/timeoffrequest/{timeOffRequestId}")]
        Task<HttpResponseMessage> GetTimeOffRequestDetail(Guid timeOffRequestId);

        /// <summary>
        /// Returns per-day counts for the request, deserialized directly rather than as a raw
        /// response.
        /// </summary>
        [Get("/TimeOffManager/v1/timeoffrequest/{timeOffRequestId}/count")]
        Task<IEnumerable<TimeOffRequestCalendarDayCount>> GetDepartmentCountForEmployee(Guid timeOffRequestId);

        [Post("/TimeOffManager/v1/timeoffrequest")]
        Task<HttpResponseMessage> CreateTimeOffRequest(NewTimeOffRequestViewModel request);
        
        [Patch("/TimeOffManager/v1/timeoffrequest/timeoffrequestcancelbyemployee/{timeOffRequestId}")]
        Task<HttpResponseMessage> CancelTimeOffRequestByEmployee(Guid timeOffRequestId, UpdateTimeOffRequest model);

        /// <summary>
        /// Overload of DeleteTimeOffRequest, chosen by argument types. updatedFrom is not in the
        /// route, so Refit appends it as a query parameter.
        /// </summary>
        [Delete("/TimeOffManager/v1/timeoffrequest/{timeOffRequestId}")]
        Task<HttpResponseMessage> DeleteTimeOffRequest(Guid timeOffRequestId, int updatedFrom);
        
        [Put("/TimeOffManager/v1/timeoffrequest/{timeOffRequestId}")]
        Task<HttpResponseMessage> EditTimeOffRequestForEmployee(Guid timeOffRequestId, UpdateTimeOffRequestViewModel model);

        /// <summary>
        /// Observable and Task forms of the same v2 summary POST; callers pick one by whether they
        /// compose with Rx or await.
        /// </summary>
        [Post("/TimeOffManager/v2/timeoffrequest/timeoffrequestsummary")]
        IObservable<List<TimeOffRequestSummaryForManager>> GetTimeOffRequestsForManagerObervable(GetTimeOffRequestObject request);

        [Post("/TimeOffManager/v2/timeoffrequest/timeoffrequestsummary")]
        Task<List<TimeOffRequestSummaryForManager>> GetTimeOffRequestsForManager(GetTimeOffRequestObject request);

        [Patch("/TimeOffManager/v1/timeoffrequest/{timeOffRequestId}")]
        Task<HttpResponseMessage> UpdateTimeOffRequest(Guid timeOffRequestId, UpdateTimeOffRequest model);

        /// <summary>
        /// Rules are keyed by a long company id. The lookup below instead posts a list of strings
        /// as the body to select specific rules.
        /// </summary>
        [Get("/mobiletimeservice/api/v1/timeoffrules/company/{companyId}")]
        Task<HttpResponseMessage> GetTimeOffRules(long companyId);
        
        [Post("/timeoffrules/v1/company/{companyId}/GetTimeOffRulesById")]
        Task<HttpResponseMessage> GetTimeOffRulesById(long companyId, [Body] List<string> timeOffRulesParam);
        
        /// <summary>
        /// Returns the raw response, so the caller must check for a failing status; it does not
        /// surface as an exception.
        /// </summary>
        [Post("/timeoffrules/v1/company/{companyId}/RuleValidation")]
        Task<HttpResponseMessage> RuleValidation(long companyId, [Body] RuleValidationRequestModel request);

        [Get("/AbsenceManagement/v4/timeOffRequests/acknowledgment/{timeOffRequestId}")]
        Task<HttpResponseMessage> GetAcknowledgementMessage(string timeOffRequestId);

        [Get("/TimeOffManager/v1/client/{clientId}/HasAccrualsMobile")]
        Task<HttpResponseMessage> HasAccruals(int clientId);

        /// <summary>
        /// forecastDate is a string placed into the path as given, so its format is up to the
        /// caller. Company, client and Guid employee id together key the lookup.
        /// </summary>
        [Get("/accruals/v1/company/{companyId}/client/{clientId}/employee/{employeeId}/balance/forecast/{forecastDate}")]
        Task<HttpResponseMessage> GetFutureBalance(long companyId, int clientId, Guid employeeId, string forecastDate);

     }
}
