/*
 * Read-only view of one deserialized day of a request that turns its date, times and hours into
 * display strings; the weekday and date use fixed en-US formatting, while times and hours use the
 * current culture.
 */
using System.Globalization;
using Newtonsoft.Json;
using DralaVan.Modules.TimeOff.Helpers;

namespace DralaVan.Modules.TimeOff.Models {
    public class TimeOffDay {
        [JsonProperty("date")]
        public DateTime Date { get; set; }

        public string TimeOffDayName => Date.ToString("dddd", new CultureInfo("en-US"));

        public string TimeOffDateFormatted => Date.ToString("MMM dd", new CultureInfo("en-US"));

        [JsonProperty("startTime")]
        public DateTime? StartTime { get; set; }

        /// <summary>
        /// Empty unless both times are present; for example 9:00 and 13:30 give "9:00 AM - 1:30 PM"
        /// in an English culture.
        /// </summary>
        public string TimeDisplay => (!StartTime.HasValue || !EndTime.HasValue)
                ? string.Empty
                : $"{StartTime.Value.ToString("h:mm tt")} - {EndTime.Value.ToString("h:mm tt")}";

        [JsonProperty("endTime")]
        public DateTime? EndTime { get; set; }

        [JsonProperty("hours")]
        public decimal Hours { get; set; }

        [JsonProperty("minutes")]
        public int Minutes { get; set; }

        /// <summary>
        /// With minutes, Hours prints unformatted before the minutes label; without them it is
        /// trimmed by ##0.##, so 7.50 shows as "7.5" plus the lowercase hours label.
        /// </summary>
        public string TotalHoursFormatted {
            get {
                if (Minutes > 0) {
                    return $"{Hours} {TextHelper.GetText("lblHoursAnd")}{Minutes} {TextHelper.GetText("lblMinutes")}";
                }

                return $"{Hours:##0.##} {TextHelper.GetText("lblHoursLower")}";
            }
        }

        [JsonProperty("isPartial")]
        public bool? IsPartial { get; set; }

        public bool HasScheduleOnDay { get; set; }

        public List<ShiftDetail> Shifts { get; set; }
    }
}
