using Newtonsoft.Json;

namespace DralaVan.Modules.TimeOff.Models
{
    public class ScheduleModel
    {
        [JsonProperty("date")]
        public DateTime? Date { get; set; }

        [JsonProperty("shifts")]
        public ShiftDetail[]? Shifts { get; set; }
    }

    /// <summary>
    /// IsImpactedByTimeOff has no JsonProperty, so Newtonsoft maps it by its own name.
    /// </summary>
    public class ShiftDetail
    {
        public bool IsImpactedByTimeOff { get; set; }

        [JsonProperty("startTime")]
        public string? StartTime { get; set; }

        [JsonProperty("endTime")]
        public string? EndTime { get; set; }

        [JsonProperty("label")]
        public string? Label { get; set; }

        /// <summary>
        /// For example, "07:30" stands for seven hours and thirty minutes.
        /// </summary>
        [JsonProperty("totalWorkHours")]
        public string? TotalWorkHours { get; set; } // this is in "HH:mm" format

        /// <summary>
        /// This is the numeric counterpart of TotalWorkHours.
        /// </summary>
        [JsonProperty("totalWorkHoursConverted")]
        public decimal TotalWorkHoursConverted { get; set; } // this is for employees who have total work hours in "hours.minutes" format
    }
}
