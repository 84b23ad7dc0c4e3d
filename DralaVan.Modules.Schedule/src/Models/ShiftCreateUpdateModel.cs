using Newtonsoft.Json;

namespace DralaVan.Modules.Schedule.Models;

/// <summary>
/// Body of a shift the manager adds or edits; no employee makes it an open shift.
/// </summary>
public class ShiftCreateUpdateModel
{
    [JsonProperty("employeeId")]
    public Guid? EmployeeId { get; set; }

    [JsonProperty("locationId")]
    public Guid LocationId { get; set; }

    [JsonProperty("positionId")]
    public Guid PositionId { get; set; }

    [JsonProperty("departmentId")]
    public Guid? DepartmentId { get; set; }

    [JsonProperty("startAt")]
    public DateTime StartAt { get; set; }

    [JsonProperty("endAt")]
    public DateTime EndAt { get; set; }

    [JsonProperty("title")]
    public string Title { get; set; }

    [JsonProperty("notes")]
    public string Notes { get; set; }
}

/// <summary>
/// Body of publishing the schedule of a date range.
/// </summary>
public class PublishScheduleModel
{
    [JsonProperty("startAt")]
    public DateTime StartAt { get; set; }

    [JsonProperty("endAt")]
    public DateTime EndAt { get; set; }

    [JsonProperty("notifyEmployees")]
    public bool NotifyEmployees { get; set; }
}
