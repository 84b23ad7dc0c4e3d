using Newtonsoft.Json;
using System;

namespace DralaVan.Modules.Pay.Models
{
    /// <summary>
    /// Date range returned by GetTurboTaxDateRange. Missing JSON fields deserialize to
    /// DateTime.MinValue.
    /// </summary>
    public class TurboTaxAdDateRange
    {
        /// <summary>
        /// Start date of the TurboTax ad
        /// </summary>
        [JsonProperty("startDate")]
        public DateTime StartDate { get; set; }

        /// <summary>
        /// End date of the TurboTax ad
        /// </summary>
        [JsonProperty("endDate")]
        public DateTime EndDate { get; set; }
    }
}
