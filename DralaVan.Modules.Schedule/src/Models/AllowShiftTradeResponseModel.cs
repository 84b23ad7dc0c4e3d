/*
 * Maps the JSON flag that says whether shift trades are allowed between employees whose positions
 * differ.
 */
using Newtonsoft.Json;

namespace DralaVan.Modules.Schedule.Models;

public class AllowShiftTradeResponseModel
{
    [JsonProperty("allowShiftTradeEmpNotSamePosition")]
    public bool AllowShiftTradeEmpNotSamePosition { get; set; }
}
