/*
 * Holds data shapes for showing one day's time card and for a timesheet payload. TimeCardDetails
 * carries a date's schedule, punches, non-punch hours, other pay and department groups. Its
 * computed properties turn these into display strings and visibility flags. HourGroup nests
 * LaborCodes, which nest Earning entries. TimesheetDetails wraps TimeCardDetailsTimesheet, whose
 * TimeCardData entries list each day's punch pairs. The four association classes declare no
 * members.
 */
using Newtonsoft.Json;
using DralaVan.Shared.Models.TimeSheet;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DralaVan.Modules.TimeCard.Models
{
    public class TimeCardDetails
    {
        public DateTime Date { get; set; }
        /// <summary>
        /// No culture is passed here, so the month abbreviation follows the current culture, unlike
        /// the schedule and punch times below.
        /// </summary>
        public string DateFormatted => Date.ToString("MMM dd, yyyy");
        public string DayOfWeek { get; set; }
        public string ScheduledHoursFormatted { get; set; }
        public DateTime? ScheduleStart { get; set; }
        /// <summary>
        /// The fixed en-US culture gives 12-hour text with AM/PM, so 14:05 becomes "02:05 PM". A
        /// missing start yields an empty string rather than a placeholder.
        /// </summary>
        public string ScheduleStartFormatted => ScheduleStart.HasValue ?
            ScheduleStart.Value.ToString("hh:mm tt", new System.Globalization.CultureInfo("en-US")) :
            string.Empty;
        public DateTime? ScheduleEnd { get; set; }
        public string ScheduleEndFormatted => ScheduleEnd.HasValue ?
            ScheduleEnd.Value.ToString("hh:mm tt", new System.Globalization.CultureInfo("en-US")) :
            string.Empty;
        public string PunchPairHoursFormatted { get; set; }
        public IEnumerable<TimeCardDetails_Punch> Punches { get; set; }
        public IEnumerable<Earning> NonPunchHours { get; set; }
        public IEnumerable<Earning> OtherPay { get; set; }
        public IEnumerable<HourGroup> HourGroups { get; set; }

        #region Calculated Properties
        /// <summary>
        /// Both sides are cut to midnight, so this is true for any time on today's local date and
        /// false for every other day.
        /// </summary>
        public bool IsAsOfLabelVisible => ((Date.Date - DateTime.Now.Date).Days == 0);
        /// <summary>
        /// Count() walks the whole sequence just to test for items. Null and empty are both treated
        /// as "nothing to show".
        /// </summary>
        public bool IsDepartmentAndEarningCodesVisible => HourGroups != null && HourGroups.Count() > 0;
        public bool HasAdditionalPay => OtherPay != null && OtherPay.Count() > 0;
        public bool HasOtherHours => NonPunchHours != null && NonPunchHours.Count() > 0;

        #endregion
    }

    public class TimeCardDetails_Punch
    {
        public string PunchActivity { get; set; }
        public string PunchType { get; set; }
        public DateTime PunchTime { get; set; }
        /// <summary>
        /// Upper-casing makes "in", "In" and "IN" match alike. Any other type, not just OUT, gets
        /// the punch_out image.
        /// </summary>
        public string PunchImage => PunchType.ToUpperInvariant().Equals("IN") ?
            "punch_in" : "punch_out";
        /// <summary>
        /// InTime and OutTime are exclusive. A type that is neither IN nor OUT leaves both empty
        /// and both Valid flags false.
        /// </summary>
        public string InTime => PunchType.ToUpperInvariant().Equals("IN") ?
            PunchTime.ToString("hh:mm tt", new System.Globalization.CultureInfo("en-US")) : string.Empty;
        public bool ValidInPunch => PunchType.ToUpperInvariant().Equals("IN");
        public string OutTime => PunchType.ToUpperInvariant().Equals("OUT") ?
            PunchTime.ToString("hh:mm tt", new System.Globalization.CultureInfo("en-US")) : string.Empty;
        public bool ValidOutPunch => PunchType.ToUpperInvariant().Equals("OUT");
    }

    public class HourGroup
    {
        public string DepartmentName { get; set; }
        public IEnumerable<LaborCodes> LaborCodes { get; set; }
    }

    public class LaborCodes
    {
        /// <summary>
        /// Newtonsoft reads and writes this property under the JSON key "LaborCodes" instead of its
        /// own name.
        /// </summary>
        [JsonProperty("LaborCodes")]
        public string LaborCodeNames { get; set; }
        public IEnumerable<Earning> Earnings { get; set; }
    }

    public class Earning
    {
        public string EarningCodeName { get; set; }
        public string AmountFormatted { get; set; }
        public Guid? HourId { get; set; }
    }

    public class LaborHourAssociations { }
    public class LaborHourEntryAssociations { }
    public class LaborPayItemAssociations { }
    public class LaborPunchAssociations { }
    public class TimesheetDetails
    {
        public int clientId { get; set; }
        public long employeeUId { get; set; }
        public string timeCardExceptionPolicyId { get; set; }
        public string policyGroupId { get; set; }
        public TimeCardDetailsTimesheet timeCardDetails { get; set; }
        public LaborHourAssociations laborHourAssociations { get; set; }
        public LaborHourEntryAssociations laborHourEntryAssociations { get; set; }
        public LaborPayItemAssociations laborPayItemAssociations { get; set; }
        /// <summary>
        /// Starts as an empty dictionary, so code reading it gets no null when nothing assigns it.
        /// It is a string-keyed map of string-to-string maps.
        /// </summary>
        public Dictionary<string, Dictionary<string, string>> laborPunchAssociations { get; set; } = new Dictionary<string, Dictionary<string, string>>();
    }

    public class Summary
    {
        public int missedPunchesCount { get; set; }
    }
    public class TimeCardData
    {
        public string id { get; set; }
        public string date { get; set; }
        /// <summary>
        /// Each day's punches are kept as shared PunchPair items, not as the TimeCardDetails_Punch
        /// display type above.
        /// </summary>
        public List<DralaVan.Shared.Models.TimeSheet.PunchPair> punchDetails { get; set; }
        public bool isLocked { get; set; }
    }

    public class TimeCardDetailsTimesheet
    {
        /// <summary>
        /// One entry per time-card day. The date is kept as a string, so callers must parse it
        /// themselves.
        /// </summary>
        public List<TimeCardData> timeCardData { get; set; }
    }
}
