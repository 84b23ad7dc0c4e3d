using Newtonsoft.Json;
using DralaVan.Shared.Models.Schedule;

namespace DralaVan.Modules.Schedule.Models;

/// <summary>
/// Which shift a request is about: a plain shift by its id, or one day of a repeating shift.
/// </summary>
public class ShiftTradeData
{
    [JsonProperty("scheduledShiftId")]
    public Guid? ScheduledShiftId { get; set; }

    [JsonProperty("isRepeated")]
    public bool IsRepeated { get; set; }

    [JsonProperty("repeatedShiftId")]
    public int? RepeatedShiftId { get; set; }

    [JsonProperty("repeatedShiftDate")]
    public DateTime? RepeatedShiftDate { get; set; }
}

public class ShiftTradeSendRequestModel
{
    [JsonProperty("shiftId")]
    public ShiftTradeData ShiftId { get; set; }

    [JsonProperty("submitNote")]
    public string SubmitNote { get; set; }

    [JsonProperty("shiftTradeOptionIds")]
    public List<ShiftTradeData> ShiftTradeOptionIds { get; set; }
}

public class ShiftCoverSendRequestModel
{
    [JsonProperty("shiftId")]
    public ShiftTradeData ShiftId { get; set; }

    [JsonProperty("candidateEmployeeIds")]
    public List<Guid> CandidateEmployeeIds { get; set; }

    [JsonProperty("partShiftStartDate")]
    public DateTime PartShiftStartDate { get; set; }

    [JsonProperty("partShiftStartTime")]
    public TimeSpan PartShiftStartTime { get; set; }

    [JsonProperty("partShiftEndDate")]
    public DateTime PartShiftEndDate { get; set; }

    [JsonProperty("partShiftEndTime")]
    public TimeSpan PartShiftEndTime { get; set; }

    [JsonProperty("replaceWholeShift")]
    public int ReplaceWholeShift { get; set; }

    [JsonProperty("submitNote")]
    public string SubmitNote { get; set; }
}

public class ShiftDropSendRequestModel
{
    [JsonProperty("shiftId")]
    public ShiftTradeData ShiftId { get; set; }

    [JsonProperty("submitNote")]
    public string SubmitNote { get; set; }
}

/// <summary>
/// The answer of a request action that failed or warned: the messages to show.
/// </summary>
public class ShiftRequestsResponseModel
{
    [JsonProperty("result")]
    public ShiftRequestsResult Result { get; set; }
}

public class ShiftRequestsResult
{
    [JsonProperty("hasWarnings")]
    public bool HasWarnings { get; set; }

    [JsonProperty("hasErrors")]
    public bool HasErrors { get; set; }

    [JsonProperty("errorsOrWarnings")]
    public List<string> ErrorsOrWarnings { get; set; } = new();
}

/// <summary>
/// The trade window and position ShiftTradeViewModel asks the shifts to trade with for.
/// </summary>
public class ShiftTradeRequestModel
{
    public string StartAt { get; set; }
    public string EndAt { get; set; }
    public Guid? SelectedPositionId { get; set; }
    public Guid ShiftId { get; set; }
    public Guid? EmployeeIdForTrade { get; set; }
}

/// <summary>
/// A coworker's shift I can trade mine with.
/// </summary>
public class ShiftTradeResponseModel
{
    [JsonProperty("shiftId")]
    public Guid ShiftId { get; set; }

    [JsonProperty("startAt")]
    public DateTime StartAt { get; set; }

    [JsonProperty("endAt")]
    public DateTime EndAt { get; set; }

    [JsonProperty("title")]
    public string Title { get; set; }

    [JsonProperty("employeeName")]
    public string EmployeeName { get; set; }

    [JsonProperty("locationName")]
    public string LocationName { get; set; }

    [JsonProperty("positionName")]
    public string PositionName { get; set; }

    [JsonProperty("departmentName")]
    public string DepartmentName { get; set; }

    [JsonProperty("positionColor")]
    public string PositionColor { get; set; }

    [JsonProperty("color")]
    public string Color { get; set; }

    [JsonProperty("isRepeated")]
    public bool IsRepeated { get; set; }

    [JsonProperty("repeatedShiftId")]
    public int? RepeatedShiftId { get; set; }

    [JsonProperty("repeatedShiftDate")]
    public DateTime? RepeatedShiftDate { get; set; }

    [JsonProperty("laborCategories")]
    public Dictionary<Guid, LaborCode> LaborCategories { get; set; }

    [JsonProperty("workLocationName")]
    public string WorkLocationName { get; set; }
}

/// <summary>
/// One of my positions, offered as the job filter of shift trades.
/// </summary>
public class ShiftTradeJobsResponseModel
{
    [JsonProperty("id")]
    public Guid Id { get; set; }

    [JsonProperty("name")]
    public string Name { get; set; }

    [JsonProperty("departmentId")]
    public Guid DepartmentId { get; set; }

    [JsonProperty("locationId")]
    public Guid LocationId { get; set; }
}

/// <summary>
/// A coworker whose shifts I may trade with, offered as the employee filter of shift trades.
/// </summary>
public class ShiftTradeEmployeesResponseModel
{
    [JsonProperty("id")]
    public Guid Id { get; set; }

    [JsonProperty("name")]
    public string Name { get; set; }
}

/// <summary>
/// A page of the requests I sent (trade, cover, drop, open shift), in the shape of the received
/// ones.
/// </summary>
public class RequestsSentResponseModel
{
    [JsonProperty("data")]
    public List<ReceivedRequestData> Data { get; set; } = new();
}

/// <summary>
/// The pending requests sent for one shift.
/// </summary>
public class RequestsForShiftModel
{
    [JsonProperty("data")]
    public List<ReceivedRequestData> Data { get; set; } = new();
}
