/*
 * Deserialized summary row for one time-off request that turns its status code, date range and
 * hours into display text. Date text uses the default thread UI culture, and when that is null
 * DateTime formatting falls back to the current culture.
 */
using System.Globalization;
using Humanizer;
using Newtonsoft.Json;

namespace DralaVan.Modules.TimeOff.Models {
    public class TimeOffRequestsModel {
        [JsonProperty("StatusUpdateTime")]
        public DateTime? StatusUpdateTime { get; set; }

        [JsonProperty("StatusUpdateBy")]
        public TimeOffRequestUpdatedBy StatusUpdateBy { get; set; }

        [JsonProperty("DateRangeFormatted")]
        public string DateRangeFormatted { get; set; }

        [JsonProperty("HoursFormatted")]
        public string HoursFormatted { get; set; }

        [JsonProperty("StatusFormatted")]
        public string StatusFormatted { get; set; }

        [JsonProperty("TimeOffRequestId")]
        public string TimeOffRequestId { get; set; }

        [JsonProperty("BenefitCode")]
        public string BenefitCode { get; set; }

        [JsonProperty("BenefitId")]
        public string BenefitId { get; set; }

        public string BenefitCodeFormatted { get; set; }

        [JsonProperty("StatusCode")]
        public string StatusCode { get; set; }

        [JsonProperty("CreateDate")]
        public DateTime CreateDate { get; set; }

        [JsonProperty("FromDate")]
        public DateTime FromDate { get; set; }

        [JsonProperty("ToDate")]
        public DateTime ToDate { get; set; }

        [JsonProperty("TotalHours")]
        public decimal TotalHours { get; set; }

        private const string _dateFormat = "ddd MMM dd, yyyy";
        private const string _newTimeOffDateFormat = "dddd, MMM dd";
        private const string PENDING = "PENDING";
        private string _timeOffStatus;
        private string _timeOffStatusSentenceCased;


        /// <summary>
        /// Lowercases and then title-cases via Humanizer, adding " Approval" only for PENDING:
        /// "PENDING" becomes "Pending Approval" and "DENIED" becomes "Denied".
        /// </summary>
        public string TimeOffStatusSentenceCased => TimeOffStatus.Transform(To.LowerCase, To.TitleCase) + (TimeOffStatus == PENDING ? " Approval" : "");

        /// <summary>
        /// A single day, where FromDate equals ToDate including the time of day, shows one date;
        /// otherwise both dates are joined by a spaced dash.
        /// </summary>
        public string NewTimeOffShortDateFormatted => FromDate.ToString(
       "ddd MMM dd", System.Globalization.CultureInfo.DefaultThreadCurrentUICulture) + 
       (FromDate == ToDate? "" : "  -  " + ToDate.ToString("ddd MMM dd", System.Globalization.CultureInfo.DefaultThreadCurrentUICulture));

        public string NewTimeOffDateFormatted => FromDate.ToString(
        _newTimeOffDateFormat, System.Globalization.CultureInfo.DefaultThreadCurrentUICulture)+
        (FromDate == ToDate? "": "  -  " +  ToDate.ToString(_newTimeOffDateFormat, System.Globalization.CultureInfo.DefaultThreadCurrentUICulture));

        public DateTime TimeOffDate => FromDate;

        /// <summary>
        /// A single day uses the culture's long date pattern "D"; a range formats both ends with
        /// _dateFormat.
        /// </summary>
        public string TimeOffDateFormatted => FromDate.ToString(
        FromDate == ToDate? "D": _dateFormat, System.Globalization.CultureInfo.DefaultThreadCurrentUICulture)+
        (FromDate == ToDate? "": "  -  " +  ToDate.ToString(_dateFormat, System.Globalization.CultureInfo.DefaultThreadCurrentUICulture));

        public decimal HoursTaken => this.TotalHours;
        public string HoursTakenAsFormattedDecimal => $"{this.TotalHours:#0.##} ";

        /// <summary>
        /// Text whose part before the first colon contains "hr" passes through unchanged; bare text
        /// like "2:30" becomes "2 hrs :30 mins" and "1:15" becomes "1 hr :15 mins". Unlabelled text
        /// needs a colon, or indexing the second part throws.
        /// </summary>
        public string HoursTakenFormatted =>
        // example of existing format is: "HoursFormatted": "2 hrs:30 mins", added below get statement for new format
        this.HoursFormatted.Split(':')[0].Contains("hrs") || this.HoursFormatted.Split(':')[0].Contains("hr")? this.HoursFormatted:
        this.HoursFormatted.Split(':')[0] + (this.HoursFormatted.Split(':')[0] == "1" ? " hr :" : " hrs :") + this.HoursFormatted.Split(':')[1] + " mins";

        /// <summary>
        /// Upper-cases in the current culture; StatusCode must be non-null, and
        /// TimeOffStatusSentenceCased builds on this value.
        /// </summary>
        public string TimeOffStatus => StatusCode.ToUpper();

        public string TimeOffBenefitCode => BenefitCode;
        /// <summary>
        /// Null when BenefitCodeFormatted is unset.
        /// </summary>
        public string TimeOffBenefitCodeUpperCased => BenefitCodeFormatted?.ToUpper();
        public DateTime TimeOffToDate => ToDate;
    }
}
