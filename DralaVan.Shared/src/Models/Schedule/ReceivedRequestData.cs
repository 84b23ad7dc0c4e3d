/*
 * Wraps one received shift request read through Newtonsoft: a request type plus three payload
 * models, one per request kind.
 */
using Newtonsoft.Json;
using DralaVan.Shared.Enums;

namespace DralaVan.Shared.Models.Schedule;

public class ReceivedRequestData
{
    [JsonProperty("shiftRequestType")]
    public ShiftRequestType ShiftRequestType { get; set; }

    /// <summary>
    /// These flags compare ShiftRequestType so callers can choose which payload model to read; a
    /// type outside the three gives false for all of them.
    /// </summary>
    public bool IsReplaceRequest => ShiftRequestType == ShiftRequestType.ReplaceShift;
    public bool IsTradeRequest => ShiftRequestType == ShiftRequestType.TradeShift;
    public bool IsOpenShiftRequest => ShiftRequestType == ShiftRequestType.OpenShift;

    [JsonProperty("shiftReplacePickupModel")]
    public ShiftReplacePickupModel ShiftReplacePickupModel { get; set; }

    [JsonProperty("shiftTradePickupModel")]
    public ShiftTradePickupModel ShiftTradePickupModel { get; set; }

    [JsonProperty("openShiftPickupModel")]
    public OpenShiftPickupModel OpenShiftPickupModel { get; set; }
}
