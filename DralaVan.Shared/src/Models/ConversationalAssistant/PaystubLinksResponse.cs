/*
 * Maps the JSON key "paystub_links" to a nullable list of PaystubLink entries.
 */
using Newtonsoft.Json;

namespace DralaVan.Shared.Models.ConversationalAssistant;

public class PaystubLinksResponse
{
    [JsonProperty("paystub_links")]
    public List<PaystubLink>? PaystubLinks { get; set; }
}
