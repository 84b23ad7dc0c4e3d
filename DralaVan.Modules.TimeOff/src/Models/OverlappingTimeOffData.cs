using Newtonsoft.Json;

namespace DralaVan.Modules.TimeOff.Models
{
    /// <summary>
    /// Object to store a set of time off dates within the calendar.
    /// </summary>
    public class OverlappingTimeOffData
    {
        /// <summary>
        /// Set of time off dates to check for overlapping time off requests.
        /// </summary>
        public string? TimeOffDate { get; set; }

        /// <summary>
        /// Overlapping time off dates with employee count on supplied day.
        /// </summary>
        public string? EmployeeCount { get; set; }
    }

    /// <summary>
    /// Holds one entry per date with the number of employees off that day, read from the JSON keys
    /// date and count.
    /// </summary>
    public class OverlappingTimeOffDetails
    {
        [JsonProperty("date")]
        public DateTime Date { get; set; }

        [JsonProperty("count")]
        public int Count { get; set; }
    }
}
