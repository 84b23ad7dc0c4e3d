using Newtonsoft.Json;

namespace DralaVan.Shared.Models.Schedule;

/// <summary>
/// A manager's pending shift request counts for one employee (the dashboard's schedule request
/// sub-tiles sum them by property name).
/// </summary>
public class RequestCountModel
{
    [JsonProperty("employeeId")]
    public string EmployeeId { get; set; }

    [JsonProperty("pickUpOpenShiftRequestsCount")]
    public int PickUpOpenShiftRequestsCount { get; set; }

    [JsonProperty("tradeRequestsCount")]
    public int TradeRequestsCount { get; set; }

    [JsonProperty("coverRequestsCount")]
    public int CoverRequestsCount { get; set; }

    [JsonProperty("dropRequestsCount")]
    public int DropRequestsCount { get; set; }

    /// <summary>A count by its property name.</summary>
    public object this[string propName] => GetType().GetProperty(propName)?.GetValue(this);

    /// <summary>The request kind a count property stands for, as the sub-tiles' Description.</summary>
    public static string GetRequestByPropName(string propName) => propName switch
    {
        nameof(PickUpOpenShiftRequestsCount) => "Pick Up",
        nameof(TradeRequestsCount) => "Trade",
        nameof(CoverRequestsCount) => "Cover",
        nameof(DropRequestsCount) => "Drop",
        _ => null
    };
}
