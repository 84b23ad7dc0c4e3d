/*
 * Refit contract for time card data. It covers summaries, pay-period, daily and single-day time
 * cards, exception reason codes and acknowledgement, and manager approval, addition, editing and
 * deletion of punches and hours. It also handles earning codes, pay items, work locations, feature
 * flags, activity types, timesheets, punch-location approval and daily notes. Calls returning
 * HttpResponseMessage leave status checks and parsing to the caller. Calls with model return types
 * get a deserialized body.
 */
using DralaVan.Modules.TimeCard.Models;
using DralaVan.Shared.Models;
using DralaVan.Shared.Models.TimeCard;
using DralaVan.Shared.Models.TimeSheet;
using Refit;
using DailyNote = DralaVan.Modules.TimeCard.Models.DailyNote;
using System.Net.Http;

namespace DralaVan.Modules.TimeCard.Services
{
    public interface ITimeCardService
    {
        /// <summary>
        /// Exposes the summary as an observable instead of a Task, so callers subscribe to get the
        /// result.
        /// </summary>
        [Get("/timedetail/v1/clients/{clientId}/employees/{employeeId}/timecardsummary")]
        IObservable<TimeCardSummary> GetEmployeeTimeCardSummary(int clientId, long employeeId);

        [Get("/mobiletimeservice/api/v2/time/clients/{clientId}/employees/{employeeId}/timecardapprovalsummary")]
        Task<HttpResponseMessage> GetEmployeeTimecardApprovalSummary(int clientId, long employeeId);
        /// <summary>
        /// action=6 is fixed in the route. payPeriod is not a placeholder, so Refit appends it as a
        /// further query parameter.
        /// </summary>
        [Get("/mobiletimeservice/api/v2/time/clients/{clientId}/employees/{employeeId}/payperiodtimecard?action=6")]
        Task<HttpResponseMessage> GetEmployeeTimeCardForPeriod(int clientId, long employeeId, string payPeriod);

        [Get("/mobiletimeservice/api/v2/time/clients/{clientId}/employees/{employeeId}/dailytimecarddetail?action=6")]
        Task<HttpResponseMessage> GetEmployeeDailyTimeCard(int clientId, long employeeId, string timeCardDate);

        [Post("/mobiletimeservice/api/v2/time/timecardapproval")]
        Task<HttpResponseMessage> PostTimeCardApproval([Body] TimeCardApprovalRequest request);

        /// <summary>
        /// date is passed as a string but startDate and endDate as DateTime values, and all three
        /// are filled into the query string of the template.
        /// </summary>
        [Get("/mobiletimeservice/api/v2/clients/{clientId}/employees/{employeeUId}/gettimecardday?date={date}&startDate={startDate}&endDate={endDate}&action=6")]
        Task<HttpResponseMessage> GetTimeCardDay(int clientId, long employeeUid, string date, DateTime startDate, DateTime endDate);

        /// <summary>
        /// The exception policy id is nullable while the exception id is required, and both are
        /// path segments.
        /// </summary>
        [Get("/mobiletimeservice/api/v2/clients/{clientId}/timecardexceptionreasoncodes/{timeCardExceptionPolicyId}/{timeCardExceptionId}")]
        Task<HttpResponseMessage> GetReasonCodesForException(int clientId, Guid? timeCardExceptionPolicyId, Guid timeCardExceptionId);

        [Put("/mobiletimeservice/api/v2/acknowledgetimecardexception/{clientId}")]
        Task<HttpResponseMessage> AcknowledgeException(int clientId, [Body]TimeCardExceptionOccurrence selectedException);

        /// <summary>
        /// Sends the PunchData as the body of a DELETE request. ApproveMissedPunch sends the same
        /// type with PUT.
        /// </summary>
        [Delete("/mobiletimeservice/api/v2/DenyMissedPunch")]
        Task<HttpResponseMessage> DenyMissedPunch([Body] PunchData punchData);

        [Put("/mobiletimeservice/api/v2/ApproveMissedPunch")]
        Task<HttpResponseMessage> ApproveMissedPunch([Body] PunchData punchData);

        [Get("/mobiletimeservice/api/v2/clients/{clientId}/clientearningcodes")]
        Task<HttpResponseMessage> GetClientEarningCodes(int clientId);

        /// <summary>
        /// Manager punch and hour changes come in pairs by HTTP verb. Additions use POST with
        /// PunchData or AddHourPayLoad, edits use PUT with PunchPair or Hour, and deletions use
        /// DELETE with the same PunchPair or Hour body.
        /// </summary>
        [Post("/mobiletimeservice/api/v2/ManagerAddPunch")]
        Task<HttpResponseMessage> ManagerAddPunch([Body] PunchData punchData);

        [Post("/mobiletimeservice/api/v2/ManagerAddHours")]
        Task<HttpResponseMessage> ManagerAddHours([Body] AddHourPayLoad hoursData);

        [Put("/mobiletimeservice/api/v2/ManagerEditPunch")]
        Task<HttpResponseMessage> ManagerEditPunch([Body] PunchPair punchData);

        [Put("/mobiletimeservice/api/v2/ManagerEditHours")]
        Task<HttpResponseMessage> ManagerEditHours([Body] Hour hoursData);

        [Delete("/mobiletimeservice/api/v2/ManagerDeletePunch")]
        Task<HttpResponseMessage> ManagerDeletePunch([Body] PunchPair punchData);

        [Delete("/mobiletimeservice/api/v2/ManagerDeleteHours")]
        Task<HttpResponseMessage> ManagerDeleteHours([Body] Hour hoursData);

        [Post("/time/v2/employee/OtherPay")]
		Task<HttpResponseMessage> SavePayItem([Body] PayItemRequest request);

		[Get("/PunchProfileProcessor/api/v1/getemployeeearningcodes/clients/{clientId}/employees/{employeeId}")]
		Task<HttpResponseMessage> GetEarningCodes(int clientId, long employeeId);

        /// <summary>
        /// Returns every work location for the client. The next method hits the same route with
        /// employeeUid added to the query string to narrow it to one employee.
        /// </summary>
        [Get("/PunchProfileProcessor/api/v1/clients/{clientId}/workLocations")]
        Task<CompanyWorkLocations> GetWorkLocationsByClientId(int clientId);

        [Get("/PunchProfileProcessor/api/v1/clients/{clientId}/workLocations?employeeUid={employeeId}")]
        Task<CompanyWorkLocations> GetWorkLocationsByClientIdAndEmployeeUid(int clientId, long employeeId);

		/// <summary>
		/// Same route as GetActivityTypFeatureFlag. This variant deserializes the response into a
		/// bool, while the other returns the raw response.
		/// </summary>
		[Get("/TimeFeatureFlagService/client/{clientId}/feature/{featureFlagName}")]
		Task<bool> GetWorkLocationFeatureFlag(int clientId, string featureFlagName);

		/// <summary>
		/// Submits several hour entries in one request as a JSON list in the body.
		/// </summary>
		[Post("/timedetail/v1/clients/{clientId}/employees/{employeeId}/hourbulkentry")]
        Task<HttpResponseMessage> SubmitBulkHours(int clientId, long employeeId, [Body] List<HourEntry> hours);

		[Get("/TimeFeatureFlagService/client/{clientId}/feature/{featureFlagName}")]
		Task<HttpResponseMessage> GetActivityTypFeatureFlag(int clientId, string featureFlagName);

        [Get("/ActivityTypeService/v1/clients/{clientId}/employees/{employeeUid}/ActivityTypesForPunchUI")]
		Task<HttpResponseMessage> GetActivityTypes(int clientId, long employeeUid);

        /// <summary>
        /// includeMealAttestation=false is fixed in the route. date and dateEnd are string path
        /// segments whose format the caller supplies.
        /// </summary>
        [Get("/timesheetformat/v1/clients/{clientId}/employees/{employeeUid}/timesheet/{date}/{dateEnd}?includeMealAttestation=false")]
        Task<HttpResponseMessage> GetEmployeeTimesheet(int clientId, long employeeUid, string date, string dateEnd);

		/// <summary>
		/// startDate and endDate are strings bound into the query string, so their format is up to
		/// the caller.
		/// </summary>
		[Get("/timedetail/v1/clients/{clientId}/employees/{employeeId}/hour?startDate={startDate}&endDate={endDate}")]
		Task<HttpResponseMessage> GetEmployeeHoursForDate(int clientId, long employeeId, string startDate, string endDate);

        //punch location
        [Put("/timedetail/v1/punch/approveunprocessedpunch")]
        Task<HttpResponseMessage> ApprovePunchLocation([Body] ApprovePunchLocation punchLocationData);

        /// <summary>
        /// punchDate goes in the query string, and the punch itself is addressed by its Guid in the
        /// path.
        /// </summary>
        [Delete("/timedetail/v1/client/{clientId}/employee/{employeeUid}/punch/{punchId}/delete?punchDate={punchDate}")]
        Task<HttpResponseMessage> DeletePunchLocation(int clientId, long employeeUid, Guid punchId, string punchDate);

        /// <summary>
        /// The single date argument fills both the start and end date segments, so the request
        /// covers exactly one day.
        /// </summary>
        [Get("/timedetail/v1/clients/{clientId}/employees/{employeeId}/dailynotes/{date}/{date}")]
        Task<HttpResponseMessage> GetDailyNotes(int clientId, long employeeId, string date);

        [Post("/timedetail/v1/dailyNote")]
        Task<HttpResponseMessage> SaveDailyNote([Body] DailyNote dailyNote);
    }
}
