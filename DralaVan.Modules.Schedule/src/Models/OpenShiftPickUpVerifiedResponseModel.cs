/*
 * Maps the result of verifying an open shift pickup from JSON: lists of errors and warnings, four
 * boolean flags and the resulting shifts.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace DralaVan.Modules.Schedule.Models;

public class OpenShiftPickUpVerifiedResponseModel
{
    [JsonProperty("errors")]
    public List<string> Errors { get; set; }
    [JsonProperty("errorsOrWarnings")]
    public List<string> ErrorsOrWarnings { get; set; }
    /// <summary>
    /// The flags are read from JSON on their own and are not computed from the lists, so the HasX
    /// values and list counts are separate fields that can each be inspected.
    /// </summary>
    [JsonProperty("hasErrors")]
    public bool HasErrors { get; set; }
    [JsonProperty("hasErrorsOrWarnings")]
    public bool HasErrorsOrWarnings { get; set; }
    [JsonProperty("hasSuccesses")]
    public bool HasSuccesses { get; set; }
    [JsonProperty("hasWarnings")]
    public bool HasWarnings { get; set; }
    [JsonProperty("result")]
    public List<OpenShiftData> Result { get; set; }
}
