/*
 * Request-body model for one time-off request: request and employee GUIDs, benefit code and id,
 * status text and two flags, each written under the camel-case JSON name given in its attribute.
 */
using Newtonsoft.Json;

namespace DralaVan.Modules.TimeOff.Models {
    public class TimeOffRequestParams {
        [JsonProperty("timeOffRequestId")]
        public Guid TimeOffRequestId { get; set; }

        [JsonProperty("employeeId")]
        public Guid EmployeeId { get; set; }

        [JsonProperty("benefitCode")]
        public string BenefitCode { get; set; }
        
        [JsonProperty("benefitId")]
        public string BenefitId { get; set; }

        [JsonProperty("status")]
        public string Status { get; set; }
        
        [JsonProperty("isNewAccrualsUser")]
        public bool IsNewAccrualsUser { get; set; }
        
        [JsonProperty("hasSchedule")]
        public bool HasSchedule { get; set; }
    }
}
