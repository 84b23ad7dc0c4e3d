/*
 * JSON shape of a request's latest status, with the status and date kept as raw strings, plus the
 * acting person's name.
 */
using System.Text.Json.Serialization;

namespace DralaVan.Modules.TimeOff.Models;

public class EmployeeTORStatus
{
    [JsonPropertyName("status")]
    public string Status { get; set; }

    [JsonPropertyName("date")]
    public string Date { get; set; }

    [JsonPropertyName("firstName")]
    public string FirstName { get; set; }

    [JsonPropertyName("lastName")]
    public string LastName { get; set; }
}
