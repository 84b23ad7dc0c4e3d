/*
 * Maps a listing of shift requests from JSON. Each item has a request type and four nullable slots
 * for the trade, replace, drop and open request bodies. Meta is the same type used by
 * CollectionResourceModel, so it carries links, paging and filters.
 */
using Newtonsoft.Json;
using DralaVan.Shared.Enums;
using System.Collections.Generic;

namespace DralaVan.Modules.Schedule.Models
{
    public class ManageRequestsResponseModel
    {
        [JsonProperty("meta")]
        public Meta Meta { get; set; }

        [JsonProperty("data")]
        public List<ManageRequestData> Data { get; set; }
    }

    /// <summary>
    /// The JSON key names a request type, and the four IsXRequest flags are computed from it
    /// instead of being read from JSON.
    /// </summary>
    public class ManageRequestData
    {
        [JsonProperty("shiftRequestType")]
        public ShiftRequestType ShiftRequestType { get; set; }

        /// <summary>
        /// Each flag compares ShiftRequestType with a different member, so to add a request type
        /// you add both an enum member and a flag.
        /// </summary>
        public bool IsReplaceRequest => ShiftRequestType == ShiftRequestType.Replace;
        public bool IsTradeRequest => ShiftRequestType == ShiftRequestType.Trade;
        public bool IsOpenShiftRequest => ShiftRequestType == ShiftRequestType.Open;
        public bool IsDropShiftRequest => ShiftRequestType == ShiftRequestType.Drop;


        /// <summary>
        /// Code should read the body whose flag matches ShiftRequestType; nothing in this class
        /// links the two.
        /// </summary>
        [JsonProperty("shiftTradeRequest")]
        public ShiftTradeRequest ShiftTradeRequest { get; set; }

        [JsonProperty("shiftReplaceRequest")]
        public ShiftReplaceRequest ShiftReplaceRequest { get; set; }
        
        [JsonProperty("shiftDropRequest")]
        public ShiftDropRequest ShiftDropRequest { get; set; }
        [JsonProperty("shiftOpenRequest")]
        public ShiftOpenRequest ShiftOpenRequest { get; set; }
    }
}
