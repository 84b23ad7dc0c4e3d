using Newtonsoft.Json;

namespace DralaVan.Shared.Models.ATS
{
    /// <summary>
    /// Recruiting counts of the dashboard's Recruiting tile (strings: the server may send "99+").
    /// </summary>
    public class ATSCountsModel
    {
        [JsonProperty("activeJobs")]
        public string ActiveJobs { get; set; }

        [JsonProperty("newApplicants")]
        public string NewApplicants { get; set; }

        [JsonProperty("candidatesInOfferStage")]
        public string CandidatesInOfferStage { get; set; }
    }
}
