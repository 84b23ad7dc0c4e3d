/*
 * Maps scheduling, time and calendar endpoints onto one Refit interface, so each method becomes an
 * HTTP call built from its route template. Many filters travel in a single filter query value made
 * of key:value pairs separated by semicolons, filled from the method's arguments by name rather
 * than by position. Methods typed Task<HttpResponseMessage> hand back the raw response for the
 * caller to check and parse, while Task<T>, Task<List<T>> and IObservable<T> methods have Refit
 * deserialize the body into the requested type. Generic methods let each caller choose the request
 * or response model per call.
 */
using DralaVan.Shared.Models.Schedule;
using DralaVan.Shared.Models.TimeCard;
using DralaVan.Shared.Models.TimeOff;
using Refit;
using System.Threading.Tasks;

namespace DralaVan.Shared.Services;

public interface IScheduleService
{
    /// <summary>
    /// User settings come back raw, while GetFeatureFlags below is deserialized into FeatureFlag
    /// items.
    /// </summary>
    [Get("/paycorschedulingwrapper/v2/lookup/usersettings")]
    Task<HttpResponseMessage> GetUserSettings();

    [Get("/paycorschedulingwrapper/FeatureFlags/mobile")]
    Task<List<FeatureFlag>> GetFeatureFlags();

    /// <summary>
    /// The filter lists endAt first, but the values bind by name, so callers pass startAt first as
    /// the signature says.
    /// </summary>
    [Get("/paycorschedulingwrapper/schedule/openshifts/count?filter=endAt:{endAt};startAt:{startAt}")]
    Task<HttpResponseMessage> GetOpenShiftsCount(string startAt, string endAt);

    [Get("/paycorschedulingwrapper/requests/count")]
    Task<HttpResponseMessage> GetRequestsCount();

    [Get("/paycorschedulingwrapper/LaborCosting")]
    Task<HttpResponseMessage> GetLaborCosting();

    /// <summary>
    /// Returns the raw response; the observable overload below calls the same route but
    /// deserializes into PunchInformation.
    /// </summary>
    [Get("/time/v1/employees/{employeeId}/isMobilePunchAllowed")]
    Task<HttpResponseMessage> GetMobilePunchInformation(string employeeId);

    /// <summary>
    /// Observable request from the Time/v1 /employees/{employeeId}/isMobilePunchAllowed endpoint
    /// </summary>
    /// <param name="employeeId">EmployeeId (Employee UID)</param>
    /// <returns>Mobile Punch Capabilities for the given Employee Id</returns>
    [Get("/time/v1/employees/{employeeId}/isMobilePunchAllowed")]
    IObservable<PunchInformation> GetMobilePunchInformationObservable(string employeeId);

    /// <summary>
    /// Awaited as a Task; Refit deserializes the body into calendar events for the given client and
    /// employee.
    /// </summary>
    [Get("/mobiletimeservice/api/v2/calendar/clients/{clientId}/employees/{employeeId}")]
    Task<List<UserCalendarEventModel>> GetUserCalendarEventsObservable(int clientId, long employeeId);

    /// <summary>
    /// startAt is sent as text the caller has already formatted; the view type is always Month and
    /// shift requests are always included.
    /// </summary>
    [Get("/paycorschedulingwrapper/Schedule/mySchedule?filter=startAt:{startAt};scheduleViewType:Month;showShiftRequests:true")]
    Task<HttpResponseMessage> GetMonthSchedule(string startAt);

    /// <summary>
    /// excludeOpenShifts is a bool turned into text by the client's URL parameter formatter.
    /// </summary>
    [Get("/paycorschedulingwrapper/Schedule/month?filter=currentDate:{currentDate};excludeOpenShifts:{excludeOpenShifts}")]
    Task<HttpResponseMessage> GetTeamMonthSchedule(string currentDate, bool excludeOpenShifts);

    /// <summary>
    /// Each hide flag is nullable and bound into the filter by name; page, pageSize and sort follow
    /// as separate query values. Unlike GetSentRequests, this call deserializes into
    /// RequestsReceivedResponseModel instead of returning the raw response.
    /// </summary>
    [Get("/paycorschedulingwrapper/requests/pickup/employee?filter=endAt:{endAt};startAt:{startAt};hideTradeRequests:{hideTradeRequests};hideCoverRequests:{hideCoverRequests};hideDropRequests:{hideDropRequests};hidePendingRequests:{hidePendingRequests};hideOpenRequests:{hideOpenRequests};hideApprovedRequests:{hideApprovedRequests};hideRejectedRequests:{hideRejectedRequests};hideCanceledRequests:{hideCanceledRequests};selectedEmployeeId:{selectedEmployeeId};&page={page}&pageSize={pageSize}&sort={sort}")]
    Task<RequestsReceivedResponseModel> GetReceivedRequests(string startAt, string endAt, int page, int pageSize, string sort, bool? hideTradeRequests, bool? hideCoverRequests, bool? hideDropRequests, bool? hideOpenRequests, bool? hidePendingRequests, bool? hideApprovedRequests, bool? hideRejectedRequests, bool? hideCanceledRequests, Guid? selectedEmployeeId);

    /// <summary>
    /// The caller picks T, the model the response body is deserialized into.
    /// </summary>
    [Get("/paycorschedulingwrapper/requests/openshift/pickupverified?filter=endAt:{endAt};startAt:{startAt}")]
    Task<T> GetPickupVerifiedOpenShifts<T>(string startAt, string endAt);

    /// <summary>
    /// Every filter value is a string, so callers format the ids themselves; currentDate comes last
    /// in the signature though first in the filter, which works because binding is by name.
    /// </summary>
    [Get("/paycorschedulingwrapper/Schedule/filters/expanded?filter=currentDate:{currentDate};employeeId:{employeeId};locationId:{locationId};positionId:{positionId};departmentId:{departmentId};activityTypeId:{activityTypeId}")]
    Task<HttpResponseMessage> GetExpandedScheduleFilters(string employeeId, string locationId, string positionId, string departmentId, string activityTypeId, string currentDate);

    /// <summary>
    /// employeeId fills a path segment and locationId a filter value.
    /// </summary>
    [Get("/paycorschedulingwrapper/employees/{employeeId}/positions/accessible?filter=locationId:{locationId}")]
    Task<HttpResponseMessage> GetEmployeeAccessibleDropdownsOptions(Guid employeeId, Guid? locationId);

    /// <summary>
    /// Same filter set and paging as GetReceivedRequests, but on the requests the employee sent,
    /// and the response is returned raw.
    /// </summary>
    [Get("/paycorschedulingwrapper/requests/employee?filter=endAt:{endAt};startAt:{startAt};hideTradeRequests:{hideTradeRequests};hideCoverRequests:{hideCoverRequests};hideDropRequests:{hideDropRequests};hidePendingRequests:{hidePendingRequests};hideOpenRequests:{hideOpenRequests};hideApprovedRequests:{hideApprovedRequests};hideRejectedRequests:{hideRejectedRequests};hideCanceledRequests:{hideCanceledRequests};selectedEmployeeId:{selectedEmployeeId};&page={page}&pageSize={pageSize}&sort={sort}")]
    Task<HttpResponseMessage> GetSentRequests(string startAt, string endAt, int page, int pageSize, string sort, bool? hideTradeRequests, bool? hideCoverRequests, bool? hideDropRequests, bool? hideOpenRequests, bool? hidePendingRequests, bool? hideApprovedRequests, bool? hideRejectedRequests, bool? hideCanceledRequests, Guid? selectedEmployeeId);

    /// <summary>
    /// The request id goes into the path as a long; this call and the two below send no body.
    /// </summary>
    [Post("/paycorschedulingwrapper/requests/pickup/cover/{id}")]
    Task<HttpResponseMessage> PickUpCoverRequest(long id);

    [Post("/paycorschedulingwrapper/requests/cancelpickup/openshift/{id}")]
    Task<HttpResponseMessage> CancelOpenShiftRequest(long id);

    [Post("/paycorschedulingwrapper/requests/pickup/trade/{id}")]
    Task<HttpResponseMessage> PickUpTradeRequest(long id);

    /// <summary>
    /// The open-shift pickup sends its model as the request body.
    /// </summary>
    [Post("/paycorschedulingwrapper/requests/pickup/openshift")]
    Task<HttpResponseMessage> SendRequestForOpenShift([Body] ShiftOpenSendRequestModel request);

    /// <summary>
    /// Placeholders bind by name, so workLocationId is passed last even though the filter places it
    /// before the two bools; currentDate is a DateTime turned into text by the client's URL
    /// parameter formatter.
    /// </summary>
    [Get("/paycorschedulingwrapper/Schedule/week/employees?filter=currentDate:{currentDate};employeeId:{employeeId};locationId:{locationId};positionId:{positionId};departmentId:{departmentId};workSiteId:{workSiteId};activityTypeId:{activityTypeId};workLocationId:{workLocationId};showOnlyDirectReports:{showOnlyDirectReports};showTimeOffs:{showTimeOffs}")]
    Task<HttpResponseMessage> GetWeeklyScheduleByEmployeeModel(DateTime currentDate, string employeeId, string locationId, string positionId, string departmentId, string workSiteId, string activityTypeId, bool showOnlyDirectReports, bool showTimeOffs, string workLocationId);

    /// <summary>
    /// Takes a DateTime, unlike the string date used by GetMonthSchedule.
    /// </summary>
    [Get("/paycorschedulingwrapper/Schedule/month/info?filter=currentDate:{currentDate};")]
    Task<HttpResponseMessage> GetMonthScheduleInfo(DateTime currentDate);

    [Get("/paycorschedulingwrapper/Schedule/month/openshifts/info?filter=currentDate:{currentDate};")]
    Task<HttpResponseMessage> GetOpenShiftsMonthScheduleInfo(DateTime currentDate);

    /// <summary>
    /// Supervisor view with the same paging and hide flags as the employee request lists, but
    /// without hidePendingRequests or selectedEmployeeId.
    /// </summary>
    [Get("/paycorschedulingwrapper/requests/allrequests/supervisor?filter=endAt:{endAt};startAt:{startAt};hideTradeRequests:{hideTradeRequests};hideCoverRequests:{hideCoverRequests};hideDropRequests:{hideDropRequests};hideOpenRequests:{hideOpenRequests};hideApprovedRequests:{hideApprovedRequests};hideRejectedRequests:{hideRejectedRequests};hideCanceledRequests:{hideCanceledRequests};&page={page}&pageSize={pageSize}&sort={sort}")]
    Task<HttpResponseMessage> GetAllRequestsBySupervisor(string startAt, string endAt, int page, int pageSize, string sort, bool? hideTradeRequests, bool? hideCoverRequests, bool? hideDropRequests, bool? hideOpenRequests, bool? hideApprovedRequests, bool? hideRejectedRequests, bool? hideCanceledRequests);

    /// <summary>
    /// Monthly summary with the same seven hide flags as the supervisor list, keyed by a string
    /// date and without paging.
    /// </summary>
    [Get("/paycorschedulingwrapper/Requests/supervisor/month/info?filter=currentDate:{currentDate};hideTradeRequests:{hideTradeRequests};hideCoverRequests:{hideCoverRequests};hideDropRequests:{hideDropRequests};hideOpenRequests:{hideOpenRequests};hideApprovedRequests:{hideApprovedRequests};hideRejectedRequests:{hideRejectedRequests};hideCanceledRequests:{hideCanceledRequests}")]
    Task<HttpResponseMessage> GetAllRequestsMonthlyInfo(string currentDate, bool? hideTradeRequests, bool? hideCoverRequests, bool? hideDropRequests, bool? hideOpenRequests, bool? hideApprovedRequests, bool? hideRejectedRequests, bool? hideCanceledRequests);

    /// <summary>
    /// path fills a route segment supplied by the caller, so the action is chosen at the call site;
    /// force is sent as a string query value.
    /// </summary>
    [Post("/paycorschedulingwrapper/Requests/{id}/{path}?force={force}")]
    Task<HttpResponseMessage> ApproveRequest(long id, string path, string force);

    /// <summary>
    /// The reject model is generic and, unlike most POST models in this interface, carries no
    /// [Body] attribute.
    /// </summary>
    [Post("/paycorschedulingwrapper/Requests/{id}/reject")]
    Task<HttpResponseMessage> RejectRequest<T>(long id, T rejectRequestModel);

    /// <summary>
    /// Drop cancellation uses PUT, while cover and trade cancellation below use POST.
    /// </summary>
    [Put("/paycorschedulingwrapper/requests/drop/cancel/{id}")]
    Task<HttpResponseMessage> CancelDropRequest(long id);

    [Post("/paycorschedulingwrapper/requests/cover/cancel/{id}")]
    Task<HttpResponseMessage> CancelCoverRequest(long id);

    [Post("/paycorschedulingwrapper/requests/trade/cancel/{id}")]
    Task<HttpResponseMessage> CancelTradeRequest(long id);

    [Get("/paycorschedulingwrapper/employees/employeesforrequestsfilter")]
    Task<HttpResponseMessage> GetEmployeesForRequestsFilter();

    /// <summary>
    /// The publish model is generic and, like RejectRequest, has no [Body] attribute.
    /// </summary>
    [Post("/paycorschedulingwrapper/v2/Schedule/publish")]
    Task<HttpResponseMessage> PublishSchedule<T>(T scheduleModel);

    /// <summary>
    /// shiftDate is a DateTime formatted by the client and locationId a Guid, both placed in the
    /// filter.
    /// </summary>
    [Get("/paycorschedulingwrapper/activitytypes?filter=shiftDate:{shiftDate};locationId:{locationId};")]
    Task<HttpResponseMessage> GetActivityTypes(DateTime shiftDate, Guid locationId);

    [Get("/paycorschedulingwrapper/WorkBreaks/")]
    Task<HttpResponseMessage> GetWorkBreaks();

    /// <summary>
    /// filter is passed through whole, so the caller builds the key:value string itself.
    /// </summary>
    [Get("/paycorschedulingwrapper/employees/employeesbyemployments?filter={filter}")]
    Task<HttpResponseMessage> GetEmployeesByEmployment(string filter);

    [Get("/paycorschedulingwrapper/LaborCosting/default/{employeeId}")]
    Task<HttpResponseMessage> GetDefaultLaborCostingByEmployee(Guid employeeId);

    [Get("/paycorschedulingwrapper/employees/{employeeId}/positionsdropdown?filter=locationId:{locationId}")]
    Task<HttpResponseMessage> GetEmploymentsInfoForEmployee(Guid employeeId, Guid locationId);

    [Get("/paycorschedulingwrapper/employees/positionsdropdown?filter=locationId:{locationId}")]
    Task<HttpResponseMessage> GetEmploymentsInfo(Guid locationId);

    /// <summary>
    /// Location lists use a fixed filter=null and sort=-name; the employee variant below adds the
    /// employee Guid to the path.
    /// </summary>
    [Get("/paycorschedulingwrapper/Locations/schedulelocations?filter=null&sort=-name")]
    Task<HttpResponseMessage> GetLocationDropdownOptions();

    [Get("/paycorschedulingwrapper/Locations/scheduleemployeelocations/{employeeId}?filter=null&sort=-name")]
    Task<HttpResponseMessage> GetLocationDropdownOptionsForEmployee(Guid employeeId);

    /// <summary>
    /// Both deletes send a body, which the caller supplies as an untyped object.
    /// </summary>
    [Delete("/paycorschedulingwrapper/v2/Schedule/{repeatedShiftIdGuid}/repeated")]
    Task<HttpResponseMessage> DeleteRepeatedShift(Guid repeatedShiftIdGuid, [Body] object request);

    [Delete("/paycorschedulingwrapper/v2/Schedule/{shiftId}")]
    Task<HttpResponseMessage> DeleteShift(Guid shiftId, [Body] object request);

    [Get("/paycorschedulingwrapper/worksites")]
    Task<T> GetWorksites<T>();

    /// <summary>
    /// Repeated shifts are addressed here by a long id, but by a Guid in DeleteRepeatedShift.
    /// </summary>
    [Get("/paycorschedulingwrapper/Schedule/{repeatedShiftId}/repeated")]
    Task<HttpResponseMessage> GetRepeatedShiftData(long repeatedShiftId);

    [Post("/paycorschedulingwrapper/Schedule/formobile")]
    Task<HttpResponseMessage> CreateShift<T>(T model);

    /// <summary>
    /// The shift Guid fills the route; the generic model is not bound to any placeholder.
    /// </summary>
    [Post("/paycorschedulingwrapper/Schedule/{id}/formobile")]
    Task<HttpResponseMessage> UpdateShift<T>(T model, Guid id);

    [Post("/paycorschedulingwrapper/Schedule/createexception")]
    Task<HttpResponseMessage> UpdateOneRepeatedShift<T>(T model);

    /// <summary>
    /// isAssignedChangedToOpen fills a path segment and isSplitFollowingShifts a query value, both
    /// bools formatted into the URL.
    /// </summary>
    [Post("/paycorschedulingwrapper/Schedule/{repeatedShiftId}/repeatedshift/{isAssignedChangedToOpen}?isSplitFollowingShifts={isSplitFollowingShifts}")]
    Task<HttpResponseMessage> UpdateRepeatedShifts<T>(T model, long repeatedShiftId, bool isAssignedChangedToOpen, bool isSplitFollowingShifts);

    /// <summary>
    /// Confirm and reject send the shift ids in the body, with their type T left to the caller.
    /// </summary>
    [Post("/paycorschedulingwrapper/Schedule/myschedule/confirm")]
    Task<HttpResponseMessage> ShiftAcknowledgementConfirm<T>([Body] T shiftIds);

    [Post("/paycorschedulingwrapper/Schedule/myschedule/reject")]
    Task<HttpResponseMessage> ShiftAcknowledgementReject<T>([Body] T shiftIds);
    /// <summary>
    /// Drop, cover and trade requests each post a caller-typed model as the body.
    /// </summary>
    [Post("/paycorschedulingwrapper/requests/drop")]
    Task<HttpResponseMessage> PostDropRequest<T>([Body] T request);

    [Post("/paycorschedulingwrapper/requests/cover")]
    Task<HttpResponseMessage> PostCoverRequest<T>([Body] T request);

    /// <summary>
    /// The capitalised parameter names still fill the lower-case placeholders because Refit matches
    /// route names without regard to case.
    /// </summary>
    [Get("/paycorschedulingwrapper/requests/coveremployees?filter=shiftId:{ShiftId};repeatedShiftId:{RepeatedShiftId};repeatedShiftDate:{RepeatedShiftDate};")]
    Task<HttpResponseMessage> GetCoverEmployees(Guid ShiftId, long? RepeatedShiftId, DateTime? RepeatedShiftDate);

    /// <summary>
    /// Only the shift id is required; the position and trade-partner ids are nullable Guids.
    /// </summary>
    [Get("/paycorschedulingwrapper/requests/tradeshifts/period?filter=selectedPositionId:{SelectedPositionId};endAt:{EndAt};startAt:{StartAt};shiftId:{ShiftId};employeeIdForTrade:{EmployeeIdForTrade}")]
    Task<List<T>> GetTradeShifts<T>(string StartAt, string EndAt, Guid? SelectedPositionId, Guid ShiftId, Guid? EmployeeIdForTrade);

    [Get("/paycorschedulingwrapper/lookup/countries/{countryCode}/states")]
    Task<HttpResponseMessage> GetStates(string countryCode);

    [Get("/paycorschedulingwrapper/lookup/countries")]
    Task<HttpResponseMessage> GetCountries();

    [Post("/paycorschedulingwrapper/requests/trade")]
    Task<HttpResponseMessage> PostTradeRequest<T>([Body] T request);

    /// <summary>
    /// The setting is deserialized into whatever T the caller names.
    /// </summary>
    [Get("/paycorschedulingwrapper/settings/schedules/shiftTradeEmpNotSamePosition")]
    Task<T> GetAllowShiftTradeEmpNotSamePosition<T>();

    [Get("/paycorschedulingwrapper/employees/currentemployee/positions")]
    Task<List<T>> GetShiftTradeJobs<T>();

    /// <summary>
    /// Four Guids feed the candidate filter, matched to their placeholders by name regardless of
    /// case.
    /// </summary>
    [Get("/paycorschedulingwrapper/employees/shifttrade/employeecandidates?filter=selectedPositionId:{SelectedPositionId};tradeShiftPositionId:{TradeShiftPositionId};departmentId:{DepartmentId};locationId:{LocationId};")]
    Task<List<T>> GetShiftTradeEmployees<T>(Guid SelectedPositionId, Guid TradeShiftPositionId, Guid departmentId, Guid locationId);

    /// <summary>
    /// Availability reads take their dates as preformatted strings.
    /// </summary>
    [Get("/paycorschedulingwrapper/Availability?filter=startAt:{startAt};endAt:{endAt};")]
    Task<HttpResponseMessage> GetAvailabilities(string startAt, string endAt);

    /// <summary>
    /// Custom and repeated availability lists are filtered by the empoyeeId value; the repeated
    /// list has no date range.
    /// </summary>
    [Get("/paycorschedulingwrapper/Availability/custom?filter=empoyeeId:{empoyeeId};startAt:{startAt};endAt:{endAt}")]
    Task<HttpResponseMessage> GetCustomAvailabilities(string empoyeeId, string startAt, string endAt);

    [Get("/paycorschedulingwrapper/Availability/repeated?filter=empoyeeId:{empoyeeId};")]
    Task<HttpResponseMessage> GetRepeatedAvailabilities(string empoyeeId);

    [Get("/paycorschedulingwrapper/availability/repeated/{id}")]
    Task<HttpResponseMessage> GetAvailabilityById(long id);

    [Post("/paycorschedulingwrapper/availability")]
    Task<HttpResponseMessage> CreateAvailability<T>(T model);

    /// <summary>
    /// The availability id fills the route; the generic model is not bound to any placeholder.
    /// </summary>
    [Post("/paycorschedulingwrapper/availability/repeated/{id}")]
    Task<HttpResponseMessage> UpdateRepeatedAvailability<T>(long id, T model);

    [Post("/paycorschedulingwrapper/availability/custom/{id}")]
    Task<HttpResponseMessage> UpdateCustomAvailability<T>(long id, T model);

    /// <summary>
    /// Deleting a single availability and deleting a repeated series use separate routes on the
    /// same long id.
    /// </summary>
    [Delete("/paycorschedulingwrapper/availability/{id}")]
    Task<HttpResponseMessage> DeleteAvailability(long id);

    [Delete("/paycorschedulingwrapper/availability/{id}/repeated")]
    Task<HttpResponseMessage> DeleteRepeatedAvailability(long id);

    /// <summary>
    /// ShiftId is sent in the query as scheduledShiftId.
    /// </summary>
    [Get("/paycorschedulingwrapper/requests/shift/pending?scheduledShiftId={ShiftId}")]
    Task<HttpResponseMessage> GetRequestsForShift(Guid ShiftId);

    /// <summary>
    /// The filter placeholder startAt binds to StartAt because Refit matches names without regard
    /// to case.
    /// </summary>
    [Get("/paycorschedulingwrapper/requests/pickup/trade/shift/{ShiftId}?filter=startAt:{startAt}")]
    Task<HttpResponseMessage> GetReceivedRequestsForShift(Guid ShiftId, string StartAt);

    /// <summary>
    /// Work locations and employees with default work locations come back as raw responses for the
    /// caller to parse.
    /// </summary>
    [Get("/paycorschedulingwrapper/v1/worklocations")]
    Task<HttpResponseMessage> GetWorkLocations();

    [Get("/paycorschedulingwrapper/employees/employeeswithdefaultworklocation")]
    Task<HttpResponseMessage> GetEmployeesWithDefaultWorkLocations();
}
