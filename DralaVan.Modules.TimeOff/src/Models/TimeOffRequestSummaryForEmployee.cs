/*
 * Adds employee-view fields to the base summary: the server-formatted range and hours text,
 * optional start and end times, and a comment.
 */
using System.Text.Json.Serialization;

namespace DralaVan.Modules.TimeOff.Models;

public class TimeOffRequestSummaryForEmployee : TimeOffRequestSummary
{
    [JsonPropertyName("dateRangeFormatted")]
    public string DateRangeFormatted { get; set; }

    [JsonPropertyName("hoursFormatted")]
    public string HoursFormatted { get; set; }

    [JsonPropertyName("startTime")]
    public DateTime? StartTime { get; set; }

    [JsonPropertyName("endTime")]
    public DateTime? EndTime { get; set; }

    [JsonPropertyName("comment")]
    public string Comment { get; set; }
}
