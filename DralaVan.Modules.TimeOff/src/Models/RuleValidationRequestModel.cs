/*
 * Builds the body for a time-off rule validation request. Only forecastedBalance has an attribute,
 * so it is left out of the JSON when null. The other lowercase properties serialize under their
 * own names.
 */
using Newtonsoft.Json;

namespace DralaVan.Modules.TimeOff.Models
{
    /// <summary>
    /// Provides getting and setting Rule Validation request model
    /// </summary>
    public class RuleValidationRequestModel
    {
        [JsonProperty("forecastedBalance", NullValueHandling = NullValueHandling.Ignore)]
        public int? forecastedBalance { get; set; }

        public int clientId { get; set; }
        public long employeeId { get; set; }
        public string? benefitCode { get; set; }
        public string? comment { get; set; }
        public List<TimeOffRequestDay>? days { get; set; }
        public string? timeOffRuleId { get; set; }
        public int availableBalance { get; set; }
        public bool isManager { get; set; }
    }
}
