/*
 * Holds a paystub's check date and document URL, and derives a display Title from that date.
 */
using Newtonsoft.Json;
using System.Globalization;

namespace DralaVan.Shared.Models.ConversationalAssistant;

public class PaystubLink
{
    [JsonProperty("checkDate")]
    public DateTime CheckDate { get; set; }

    [JsonProperty("documentUrl")]
    public string? DocumentUrl { get; set; }

    public string Title
    {
        get
        {
            // Title requires DefaultThreadCurrentUICulture to be set. en-US gets the month-first
            // "MMMM dd, yyyy" pattern; every other culture gets the day-first "dd MMMM yyyy"
            // pattern.
            if (!CultureInfo.DefaultThreadCurrentUICulture.Name.Equals("en-us", StringComparison.InvariantCultureIgnoreCase))
                return CheckDate.ToString("dd MMMM yyyy", CultureInfo.DefaultThreadCurrentUICulture);
            else
                return CheckDate.ToString("MMMM dd, yyyy", CultureInfo.DefaultThreadCurrentUICulture);
        }
    }
}
