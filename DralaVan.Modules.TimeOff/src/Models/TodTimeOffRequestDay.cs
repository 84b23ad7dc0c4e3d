/*
 * Adds an int Hours bound to "hours" that hides the base Hours; code typed as the base still reads
 * the base member.
 */
using Newtonsoft.Json;

namespace DralaVan.Modules.TimeOff.Models;

public class TodTimeOffRequestDay : TimeOffRequestDay
{
    [JsonProperty("hours")]
    public int Hours { get; set; }
}
