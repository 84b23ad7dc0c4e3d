/*
 * Defines the JSON body for creating a time-off request, with Newtonsoft attributes giving each
 * property a camel-cased name. It names the client, employee, benefit, requested days and comment,
 * plus plan, confirmation, rule and balance values; UpdatedTimeOffRequest extends it.
 */
using Newtonsoft.Json;

namespace DralaVan.Modules.TimeOff.Models
{
    public class NewTimeOffRequest
    {
        [JsonProperty("clientId")]
        public int ClientId { get; set; }

        [JsonProperty("employeeId")]
        public long EmployeeId { get; set; }

        [JsonProperty("benefitCode")]
        public string? BenefitCode { get; set; }
        
        [JsonProperty("benefitId")]
        public string? BenefitId { get; set; }

        [JsonProperty("days")]
        public List<TimeOffRequestDay>? Days { get; set; }

        [JsonProperty("comment")]
        public string? Comment { get; set; }

        [JsonProperty("planName")]
        public string? PlanName { get; set; }
        
        [JsonProperty("confirmationId")]
        public string? ConfirmationId { get; set; }

        [JsonProperty("timeOffRuleId")]
        public string? TimeOffRuleId { get; set; }

        /// <summary>
        /// Nullable, so an unset balance is written out as null.
        /// </summary>
        [JsonProperty("availableBalance")]
        public decimal? AvailableBalance { get; set; }
    }
}
