/*
 * A smaller JSON creation body than NewTimeOffRequest. It carries only client, employee, benefit
 * code, comment and TodTimeOffRequestDay entries, with no plan, rule or balance fields.
 */
using Newtonsoft.Json;

namespace DralaVan.Modules.TimeOff.Models
{
    public class NewTodTimeOffRequest
    {
        [JsonProperty("clientId")]
        public int ClientId { get; set; }

        [JsonProperty("employeeId")]
        public long EmployeeId { get; set; }

        [JsonProperty("benefitCode")]
        public string? BenefitCode { get; set; }
        
        [JsonProperty("days")]
        public List<TodTimeOffRequestDay>? Days { get; set; }

        [JsonProperty("comment")]
        public string? Comment { get; set; }
    }
}
