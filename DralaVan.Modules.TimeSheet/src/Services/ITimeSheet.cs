/*
 * Describes, for Refit, the HTTP calls the timesheet module makes, with each {placeholder} in a
 * route filled from the parameter of the same name. Several endpoints are declared twice with
 * different return types. The HttpResponseMessage forms leave status checks and body parsing to
 * the caller, while the typed forms deserialize the body. Dates travel as caller-formatted
 * strings.
 */
using DralaVan.Modules.TimeSheet.Models;
using DralaVan.Shared.Models.TimeCard;
using DralaVan.Shared.Models.TimeSheet;
using Refit;
using LaborCategoriesAndDepartments = DralaVan.Modules.TimeCard.Models.LaborCategoriesAndDepartments;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace DralaVan.Modules.TimeSheet.Services;
public interface ITimeSheet
{
    /// <summary>
    /// Dates are plain strings, so the caller sets their format and it must match what the service
    /// parses.
    /// </summary>
    [Get("/mobiletimeservice/api/v2/timesheet/clients/{clientId}/employees/{employeeId}/timesheetsummary?date={todaysDate}")]
    Task<TimeSheetSummaries> GetEmployeeTimeSheetSummary(int clientId, long employeeId, string todaysDate);


    /// <summary>
    /// Same request as above, exposed as an observable for reactive callers.
    /// </summary>
    [Get("/mobiletimeservice/api/v2/timesheet/clients/{clientId}/employees/{employeeId}/timesheetsummary?date={todaysDate}")]
    IObservable<TimeSheetSummaries> GetEmployeeTimeSheetSummaryObservable(int clientId, long employeeId, string todaysDate);


    /// <summary>
    /// Returns the raw response, so the caller reads and deserializes the daily detail itself.
    /// </summary>
    [Get("/mobiletimeservice/api/v2/timesheet/clients/{clientId}/employees/{employeeUid}/timesheetdailydetail?date={date}&periodStartDate={periodStartDate}&periodEndDate={periodEndDate}")]
    Task<HttpResponseMessage> GetTimeSheet(
    int clientId,
    long employeeUid,
    string date,
    string periodStartDate,
    string periodEndDate
    );

    [Get("/mobiletimeservice/api/v2/timesheet/clients/{clientId}/employees/{employeeUid}/timesheetdailyallocations?startDate={startDate}&endDate={endDate}")]
    Task<HttpResponseMessage> GetAllocations(int clientId, long employeeUid, string startDate, string endDate);

    [Get("/mobiletimeservice/api/v2/timesheet/clients/{clientId}/employees/{employeeUid}/timesheetdailyallocations?startDate={startDate}&endDate={endDate}")]
    Task<TimeSheetDailyAllocations> GetAllocationsAsync(int clientId, long employeeUid, string startDate, string endDate);

    /// <summary>
    /// startDate and endDate are not in the route, so Refit appends them as query-string
    /// parameters.
    /// </summary>
    [Delete("/mobiletimeservice/api/v2/timesheet/deleteallocation/{allocationGroupId}")]
    Task<HttpResponseMessage> DeleteAllocation(string allocationGroupId, string startDate, string endDate);

    [Post("/mobiletimeservice/api/v2/timesheet/allocation/hours")]
    Task<HttpResponseMessage> PostAllocationHours([Body] List<TimeSheetAllocationHours> request);

    /// <summary>
    /// Shares its path with EditAllocation, and only the verb differs: POST creates and PUT
    /// updates.
    /// </summary>
    [Post("/mobiletimeservice/api/v2/timesheet/allocation")]
    Task<TimeAllocation> AddAllocation([Body] TimeAllocation request);

    [Put("/mobiletimeservice/api/v2/timesheet/allocation")]
    Task<TimeAllocation> EditAllocation([Body] TimeAllocation request);

    [Get("/mobiletimeservice/api/v2/time/clients/{clientId}/employees/{employeeId}/timecardapprovalsummary")]
    Task<HttpResponseMessage> GetEmployeeTimecardApprovalSummary(int clientId, long employeeId);

    [Post("/mobiletimeservice/api/v2/time/timecardapproval")]
    Task<HttpResponseMessage> PostTimeCardApproval([Body] TimeCardApprovalRequest request);

    /// <summary>
    /// Targets a different service and API version; usePunchProfile defaults to false and is sent
    /// in the query string.
    /// </summary>
    [Get("/mobiletimepunchservice/api/v1/laborcodes/clients/{clientId}/employees/{employeeUid}/laborcategoriesanddepartments?usePunchProfile={usePunchProfile}")]
    Task<LaborCategoriesAndDepartments> GetLaborCategoriesAndDepartments(int clientId, long employeeUid, bool usePunchProfile = false);
}
