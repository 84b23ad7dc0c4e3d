/*
 * Maps a JSON record linking an employee to a work location by id and name, using camelCase keys.
 */
using Newtonsoft.Json;
using System;

namespace DralaVan.Modules.Schedule.Models;

public class EmployeeEmploymentModel
{
    [JsonProperty("employeeId")]
    public Guid EmployeeId { get; set; }

    [JsonProperty("employeeName")]
    public string EmployeeName { get; set; }

    [JsonProperty("workLocationId")]
    public Guid WorkLocationId { get; set; }

    [JsonProperty("workLocationName")]
    public string WorkLocationName { get; set; }
}
