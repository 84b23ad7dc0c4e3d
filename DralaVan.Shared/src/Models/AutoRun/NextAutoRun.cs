using Newtonsoft.Json;

namespace DralaVan.Shared.Models.AutoRun
{
    public class NextAutoRun
    {
        [JsonProperty("runDate")]
        public DateTime? RunDate { get; set; }

        [JsonProperty("plannerUid")]
        public long PlannerUid { get; set; }

        [JsonProperty("processDate")]
        public DateTime? ProcessDate { get; set; }

        [JsonProperty("payrollName")]
        public string PayrollName { get; set; }

        [JsonProperty("paygroupName")]
        public string PaygroupName { get; set; }

        /// <summary>Scheduled, Paused or Failed.</summary>
        [JsonProperty("status")]
        public string Status { get; set; }

        [JsonProperty("periodStartDate")]
        public DateTime? PeriodStartDate { get; set; }

        [JsonProperty("periodEndDate")]
        public DateTime? PeriodEndDate { get; set; }

        [JsonProperty("checkDate")]
        public DateTime? CheckDate { get; set; }
    }
}
