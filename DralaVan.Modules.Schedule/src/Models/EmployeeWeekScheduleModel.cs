using Newtonsoft.Json;
using DralaVan.Shared.Models.Schedule;

namespace DralaVan.Modules.Schedule.Models;

/// <summary>
/// One row of the manager's week (Schedule/week/employees): an employee and their shifts; the
/// row without an employee holds the open shifts.
/// </summary>
public class EmployeeWeekScheduleModel
{
    [JsonProperty("employeeId")]
    public Guid? EmployeeId { get; set; }

    [JsonProperty("employeeName")]
    public string EmployeeName { get; set; }

    [JsonProperty("shifts")]
    public List<Shift> Shifts { get; set; } = new();
}
