/*
 * Holds the full details of one shift request: the employee and candidate, the shift's location,
 * position and department, the request status, the times, notes, labor codes, activity type and
 * work location. RequestStartAt and RequestEndAt pick either the whole-shift times or the
 * part-shift times, depending on IsPartShift.
 */
using System;
using System.Collections.Generic;
using DralaVan.Shared.Enums;
using DralaVan.Shared.Models.Schedule;

namespace DralaVan.Modules.Schedule.Models;

public class ManageRequestDetailsModel
{
    public long Id { get; set; }

    public string EmployeeFullName { get; set; }
    public string EmployeePhotoUrl { get; set; }

    public string CandidateId { get; set; }
    public string CandidateFullName { get; set; }
    public string CandidatePhotoUrl { get; set; }
    /// <summary>
    /// A Guid, while most of the other ids here are strings.
    /// </summary>
    public Guid CandidatePerformEmployeeId { get; set; }
    public RequestStatus CandidateStatus { get; set; }
    
    public string DepartmentName { get; set; }
    public string PositionName { get; set; }
    public string LocationName { get; set; }
    public ShiftRequestType ShiftRequestType { get; set; }
    public string ShiftId { get; set; }
    public DateTime TimeStamp { get; set; }
    public string CompanyId { get; set; }
    public RequestStatus Status { get; set; }
    public DateTime ShiftStartAt { get; set; }
    public DateTime ShiftEndAt { get; set; }
    public DateTime? PartShiftStartAt { get; set; }
    public DateTime? PartShiftEndAt { get; set; }
    public string ShiftLabel { get; set; }
    public string ShiftNote { get; set; }
    public string SubmitNote { get; set; }
    public string LocationId { get; set; }
    public string PositionId { get; set; }
    public string DepartmentId { get; set; }
    public string EmployeeId { get; set; }
    /// <summary>
    /// Chooses which pair of times RequestStartAt and RequestEndAt return. When this is true, both
    /// part-shift times must be set.
    /// </summary>
    public bool IsPartShift { get; set; }
    public string ShiftColor { get; set; }
    public string RejectReason { get; set; }
    public ShiftKey ShiftKey { get; set; }
    public ShiftDateRange ShiftDateRange { get; set; }

    /// <summary>
    /// Example: when IsPartShift is false and ShiftStartAt is 09:00, the result is 09:00. When
    /// IsPartShift is true and PartShiftStartAt is null, .Value throws InvalidOperationException.
    /// </summary>
    public DateTime RequestStartAt => IsPartShift
        ? PartShiftStartAt.Value
        : ShiftStartAt;

    /// <summary>
    /// Follows the same rule as RequestStartAt. A part shift with PartShiftEndAt null throws, and
    /// otherwise ShiftEndAt is returned.
    /// </summary>
    public DateTime RequestEndAt => IsPartShift
        ? PartShiftEndAt.Value
        : ShiftEndAt;
    public ShiftTradeRequestOptionModel AnotherEmployeeShift { get; set; }
    public long? RequestOptionId { get; set; }
    public List<LaborCode> LaborCodes { get; set; }
    public string ActivityTypeName { get; set; }
    public string ActivityTypeColor { get; set; }
    public Guid? WorkLocationId { get; set; }
    public string WorkLocationName { get; set; }
}
