/*
 * JSON shape for a supervisor's first and last name and numeric uid, bound by camelCase names
 * through System.Text.Json.
 */
using System.Text.Json.Serialization;

namespace DralaVan.Modules.TimeOff.Models;

public class EmployeeSupervisor
{
    [JsonPropertyName("firstName")]
    public string FirstName { get; set; }

    [JsonPropertyName("lastName")]
    public string LastName { get; set; }

    [JsonPropertyName("employeeUid")]
    public long EmployeeUid { get; set; }
}
