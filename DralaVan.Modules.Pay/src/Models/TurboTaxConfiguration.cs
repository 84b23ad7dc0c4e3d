/*
 * Holds a TurboTax date window and two banner URLs; only the two dates have explicit JSON key
 * mappings.
 */
using Newtonsoft.Json;

namespace DralaVan.Modules.Pay.Models;

public class TurboTaxConfiguration
{
    [JsonProperty("startDate")]
    public DateTime StartDate { get; set; }

    [JsonProperty("endDate")]
    public DateTime EndDate { get; set; }

    public string WebBannerUrl { get; set; }

    public string MobileBannerUrl { get; set; }
}
