using Newtonsoft.Json;
using DralaVan.Shared.Enums;
using DralaVan.Shared.Models.Schedule;

namespace DralaVan.Modules.Schedule.Models;

/// <summary>
/// The shift a request is about, by its id or its repeating shift's day.
/// </summary>
public class ShiftKey
{
    [JsonProperty("shiftId")]
    public string ShiftId { get; set; }

    [JsonProperty("repeatedShiftId")]
    public long? RepeatedShiftId { get; set; }

    [JsonProperty("repeatedShiftDate")]
    public DateTime? RepeatedShiftDate { get; set; }
}

public class ShiftDateRange
{
    [JsonProperty("startAt")]
    public DateTime StartAt { get; set; }

    [JsonProperty("endAt")]
    public DateTime EndAt { get; set; }
}

/// <summary>
/// What the cover, open-shift and drop requests of the manager's list have in common.
/// </summary>
public class ManageRequestBase
{
    [JsonProperty("id")]
    public long Id { get; set; }

    [JsonProperty("employeeFullName")]
    public string EmployeeFullName { get; set; }

    [JsonProperty("locationName")]
    public string LocationName { get; set; }

    [JsonProperty("positionName")]
    public string PositionName { get; set; }

    [JsonProperty("departmentName")]
    public string DepartmentName { get; set; }

    [JsonProperty("submitNote")]
    public string SubmitNote { get; set; }

    [JsonProperty("supervisorNote")]
    public string SupervisorNote { get; set; }

    [JsonProperty("timeStamp")]
    public DateTime TimeStamp { get; set; }

    [JsonProperty("status")]
    public RequestStatus Status { get; set; }

    [JsonProperty("shiftStartAt")]
    public DateTime ShiftStartAt { get; set; }

    [JsonProperty("shiftEndAt")]
    public DateTime ShiftEndAt { get; set; }

    [JsonProperty("shiftColor")]
    public string ShiftColor { get; set; }

    [JsonProperty("activityTypeName")]
    public string ActivityTypeName { get; set; }

    [JsonProperty("activityTypeColor")]
    public string ActivityTypeColor { get; set; }

    [JsonProperty("laborCodes")]
    public List<LaborCode> LaborCodes { get; set; }

    [JsonProperty("workLocationId")]
    public Guid? WorkLocationId { get; set; }

    [JsonProperty("workLocationName")]
    public string WorkLocationName { get; set; }
}

/// <summary>
/// A coworker is asked to cover all or part of an employee's shift.
/// </summary>
public class ShiftReplaceRequest : ManageRequestBase
{
    [JsonProperty("shiftRequestType")]
    public ShiftRequestType ShiftRequestType { get; set; }

    [JsonProperty("employeePhotoUrl")]
    public string EmployeePhotoUrl { get; set; }

    [JsonProperty("candidateId")]
    public string CandidateId { get; set; }

    [JsonProperty("candidateFullName")]
    public string CandidateFullName { get; set; }

    [JsonProperty("candidatePhotoUrl")]
    public string CandidatePhotoUrl { get; set; }

    [JsonProperty("candidatePerformEmployeeId")]
    public Guid CandidatePerformEmployeeId { get; set; }

    [JsonProperty("candidateStatus")]
    public RequestStatus CandidateStatus { get; set; }

    [JsonProperty("shiftId")]
    public string ShiftId { get; set; }

    [JsonProperty("isPartShift")]
    public bool IsPartShift { get; set; }

    [JsonProperty("partShiftStartAt")]
    public DateTime? PartShiftStartAt { get; set; }

    [JsonProperty("partShiftEndAt")]
    public DateTime? PartShiftEndAt { get; set; }

    [JsonProperty("shiftDateRange")]
    public ShiftDateRange ShiftDateRange { get; set; }
}

/// <summary>
/// An employee asks for an open shift.
/// </summary>
public class ShiftOpenRequest : ManageRequestBase
{
    [JsonProperty("shiftRequestType")]
    public ShiftRequestType ShiftRequestType { get; set; }

    [JsonProperty("shiftDateRange")]
    public ShiftDateRange ShiftDateRange { get; set; }
}

/// <summary>
/// An employee asks to drop a shift.
/// </summary>
public class ShiftDropRequest : ManageRequestBase
{
    [JsonProperty("employeeId")]
    public string EmployeeId { get; set; }
}

/// <summary>
/// Two employees ask to trade shifts.
/// </summary>
public class ShiftTradeRequest
{
    [JsonProperty("id")]
    public long Id { get; set; }

    [JsonProperty("status")]
    public RequestStatus Status { get; set; }

    [JsonProperty("reason")]
    public string Reason { get; set; }

    [JsonProperty("rejectReason")]
    public string RejectReason { get; set; }

    [JsonProperty("timeStamp")]
    public DateTime TimeStamp { get; set; }

    [JsonProperty("currentEmployeeShift")]
    public CurrentEmployeeShift CurrentEmployeeShift { get; set; }

    [JsonProperty("anotherEmployeeShift")]
    public ShiftTradeRequestOptionModel AnotherEmployeeShift { get; set; }
}

/// <summary>
/// The coworker's shift offered in a trade.
/// </summary>
public class ShiftTradeRequestOptionModel
{
    [JsonProperty("id")]
    public long Id { get; set; }

    [JsonProperty("employeeName")]
    public string EmployeeName { get; set; }

    [JsonProperty("startAt")]
    public DateTime StartAt { get; set; }

    [JsonProperty("endAt")]
    public DateTime EndAt { get; set; }

    [JsonProperty("shiftColor")]
    public string ShiftColor { get; set; }

    [JsonProperty("activityTypeColor")]
    public string ActivityTypeColor { get; set; }

    [JsonProperty("workLocationId")]
    public Guid? WorkLocationId { get; set; }

    [JsonProperty("workLocationName")]
    public string WorkLocationName { get; set; }
}
