/*
 * Holds one calendar entry, either read from JSON through the camel-case attribute names or built
 * from a schedule shift by Create, and turns it into display text. The EventType string drives
 * EventTitle, EventData, ActionButtonText and ShowActionLink, which each switch on it. Payday
 * entries are also split by comparing CalendarDate with today. Text comes from ResourceHelper
 * keys, and EventData formats dates with the culture captured in _culture when the object is
 * created.
 */
using Newtonsoft.Json;
using DralaVan.Shared.Enums;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Models.Schedule;
using System.Globalization;

namespace DralaVan.Shared.Models.TimeOff
{
    public class UserCalendarEventModel
    {
        [JsonProperty("startTime")]
        public DateTime StartTime { get; set; }
        [JsonProperty("endTime")]
        public DateTime EndTime { get; set; }
        [JsonProperty("totalWorkHours")]
        public decimal TotalWorkHours { get; set; }
        [JsonProperty("calendarDate")]
        public DateTime CalendarDate { get; set; }
        [JsonProperty("eventType")]
        public string EventType { get; set; }
        [JsonProperty("eventDescription")]
        public string EventDescription { get; set; }
        [JsonProperty("eventId")]
        public Guid? EventId { get; set; }
        [JsonProperty("payPeriodStartDate")]
        public DateTime? PayPeriodStartDate { get; set; }
        [JsonProperty("payPeriodEndDate")]
        public DateTime? PayPeriodEndDate { get; set; }
        [JsonProperty("timeOffStatusCode")]
        public string TimeOffStatusCode { get; set; }
        [JsonProperty("timeOffTotalHours")]
        public decimal? TimeOffTotalHours { get; set; }
        /// <summary>
        /// These properties carry no JsonProperty attribute, so they serialize under their own
        /// names; Create copies most of them straight from a shift.
        /// </summary>
        public Guid? EmployeeId { get; set; }
        public string EmployeeName { get; set; }
        public string LocationName { get; set; }
        public string PositionName { get; set; }
        public string LocationPhone { get; set; }
        public string LocationCountry { get; set; }
        public string LocationCity { get; set; }
        public string LocationState { get; set; }
        public Guid PositionId { get; set; }
        public Guid ShiftId { get; set; }
        public Guid LocationId { get; set; }
        public Guid DepartmentId { get; set; }
        public string Title { get; set; }
        public string DepartmentName { get; set; }
        public string WorkSiteName { get; set; }
        public string WorkSitePhone { get; set; }
        public string WorkSiteCity { get; set; }
        public string WorkSiteState { get; set; }
        public string ActivityTypeName { get; set; }
        public string Notes { get; set; }
        public Color Color { get; set; }
        public string PositionColor { get; set; }
        public string ActivityTypeColor { get; set; }
        public bool IsXimbleShift { get; set; }
        public string ShiftDuration { get; set; }
        public double? Distance { get; set; }
        public string WorkSiteAddrLine1 { get; set; }
        public string WorkSiteAddrLine2 { get; set; }
        public List<BreakRule> BreakRules { get; set; }
        public string Break1Start { get; set; }
        public string Break1End { get; set; }
        public string Break2Start { get; set; }
        public string Break2End { get; set; }
        public bool IsPublished { get; set; }
        public string LocationAddressLine1 { get; set; }
        public string LocationAddressLine2 { get; set; }
        public bool HasPendingRequest { get; set; }
        public bool? HasTradeRequest { get; set; }
        public bool? HasCoverRequest { get; set; }
        public bool IsTradeRequest { get; set; }
        public bool IsCoverRequest { get; set; }
        public bool IsOpenShiftRequest { get; set; }
        public bool? HasDropRequest { get; set; }
        public string ProfilePictureURL { get; set; }
        public bool IsPendingApproval { get; set; }
        public string PendingApprovalText { get; set; }
        public ReceivedRequestData ReceivedRequestData { get; set; }
        public bool IsCustomAvailability { get; set; }
        /// <summary>
        /// Returns null when no total is known. A whole value is cast to int, so 8.00 prints as 8.
        /// Any other value keeps up to two decimals, so 7.5 prints as 7.5 and 7.256 as 7.26. The
        /// number sits between the lblTotal and lblHours texts.
        /// </summary>
        public string HoursTakenFormatted
        {
            get
            {
                return TimeOffTotalHours is null
                    ? null
                    : TimeOffTotalHours % 1 == 0
                        ? $"{ResourceHelper.GetText("lblTotal")} {(int)TimeOffTotalHours} {ResourceHelper.GetText("lblHours")}"
                        : $"{ResourceHelper.GetText("lblTotal")} {Convert.ToDecimal(TimeOffTotalHours).ToString("0.##")} {ResourceHelper.GetText("lblHours")}";
            }
        }
        /// <summary>
        /// Looks up the key made by appending the status code verbatim to lblPTO, so each status
        /// needs its own resource entry. A null or empty code gives an empty string with no lookup.
        /// </summary>
        public string StatusFormatted
        {
            get
            {
                if (string.IsNullOrEmpty(TimeOffStatusCode))
                {
                    return string.Empty;
                }
                return ResourceHelper.GetText("lblPTO" + TimeOffStatusCode);
            }
        }
        /// <summary>
        /// Returns a caption for Payday and TimeOffRequest entries and null for every other type.
        /// The Payday caption is returned for future paydays too, even though ShowActionLink is
        /// false for them.
        /// </summary>
        public string ActionButtonText
        {
            get
            {
                if (EventType == "Payday")
                {
                    return ResourceHelper.GetText("lblViewPaystubs");
                }
                else if (EventType == "TimeOffRequest")
                {
                    return ResourceHelper.GetText("lblViewRequestDetails");
                }
                return null;
            }
        }
        /// <summary>
        /// Maps the event type to a localized heading. An unrecognized type is shown as its raw
        /// string, and a null type reaches the default branch and yields null.
        /// </summary>
        public string EventTitle
        {
            get
            {
                switch (EventType)
                {
                    case "Shift":
                        return ResourceHelper.GetText("lblShiftTitle");
                    // This guarded case must stay ahead of the plain Payday case, which would
                    // otherwise catch today's payday. Only the date part of now is compared, so
                    // the entry counts as today all day.
                    case "Payday" when CalendarDate == DateTime.Now.Date:
                        return ResourceHelper.GetText("lblPaydayTitle");
                    case "Payday":
                        // Strictly later dates get the future title; earlier dates get the same
                        // title as today's payday.
                        return CalendarDate > DateTime.Now.Date
                            ? ResourceHelper.GetText("lblFuturePaydayTitle")
                            : ResourceHelper.GetText("lblPaydayTitle");
                    case "TimeOffRequest":
                        return ResourceHelper.GetText("lblTimeOffRequestTitle");
                    case "Holiday":
                        return ResourceHelper.GetText("lblHolidayTitle");
                    case "Availability":
                        return ResourceHelper.GetText("lblAvailabilityTitle");
                    default:
                        return EventType;
                }
            }
        }
        /// <summary>
        /// Shift and unknown types never show the link and TimeOffRequest always does. A Payday
        /// shows it only once CalendarDate is today or earlier.
        /// </summary>
        public bool ShowActionLink
        {
            get
            {
                switch (EventType)
                {
                    case "Shift":
                        return false;
                    case "Payday":
                        return CalendarDate <= DateTime.Now.Date;
                    case "TimeOffRequest":
                        return true;
                    default:
                        return false;
                }
            }
        }
        /// <summary>
        /// The field initializer captures this once per instance, so later changes to the default
        /// UI culture do not reach this object. It is null unless a default was set, and formatting
        /// with a null provider falls back to the current culture.
        /// </summary>
        private readonly CultureInfo _culture = CultureInfo.DefaultThreadCurrentUICulture;
        /// <summary>
        /// Builds the detail line under the title. A Shift gives a range such as 9:05 AM - 5:30 PM,
        /// with hours left unpadded. Other types, and Payday entries missing either pay-period
        /// date, return null.
        /// </summary>
        public string EventData
        {
            get
            {
                switch (EventType)
                {
                    case "Shift":
                        return $"{StartTime.ToString("h:mm tt", _culture)} - {EndTime.ToString("h:mm tt", _culture)}";
                    case "Payday" when PayPeriodStartDate.HasValue && PayPeriodEndDate.HasValue:
                        var from = Convert.ToDateTime(PayPeriodStartDate);
                        var to = Convert.ToDateTime(PayPeriodEndDate);
                        // The Pay period prefix is literal text, not a resource. MM/dd/yyyy fixes
                        // month-first order in every culture; only the slash is replaced by the
                        // culture's date separator.
                        return $"Pay period: {from.ToString("MM/dd/yyyy", _culture)} - {to.ToString("MM/dd/yyyy", _culture)}";
                    // A request that starts and ends on the same calendar date shows one full day
                    // name with month and day. Times of day play no part in this test.
                    case "TimeOffRequest" when StartTime.Date == EndTime.Date:
                        return StartTime.ToString("dddd MMM dd", _culture) + "";
                    case "TimeOffRequest":
                        // Requests spanning several dates show both ends with abbreviated day
                        // names.
                        return $"{StartTime.ToString("ddd, MMM dd", _culture)} - {EndTime.ToString("ddd, MMM dd", _culture)}";
                    default:
                        return null;
                }
            }
        }
        public bool IsListDateVisible { get; set; }
        /// <summary>
        /// Abbreviated day name in the captured culture, or the current culture if none, for the list's date column.
        /// </summary>
        public string ListDateDayName => (_culture ?? CultureInfo.CurrentCulture).DateTimeFormat.GetAbbreviatedDayName(CalendarDate.DayOfWeek);
        public int ListDateDayNumber => CalendarDate.Day;
        /// <summary>
        /// Compares StartTime, not CalendarDate, with today by formatting both as current-culture
        /// short dates, so only the date part matters. Create sets CalendarDate to StartAt.Date, so
        /// for shifts the two agree.
        /// </summary>
        public bool IsCurrentDate
        {
            get
            {
                return DateTime.Today.ToString(DateTimeFormatInfo.CurrentInfo?.ShortDatePattern) == StartTime.ToString(DateTimeFormatInfo.CurrentInfo?.ShortDatePattern) ? true : false;
            }
        }
        /// <summary>
        /// The builder of each entry sets these flags. Create sets only IsShift, and nothing here
        /// derives them from EventType.
        /// </summary>
        public bool IsShift { get; set; }
        public bool IsTimeOff { get; set; }
        public bool IsPayDay { get; set; }
        public bool IsAvailability { get; set; }
        public bool IsHoliday { get; set; }
        public bool IsRepeated { get; set; }
        public DateTime? RepeatedShiftDate { get; set; }
        public int? RepeatedShiftId { get; set; }
        public ShiftAcknowledgementStatus? AcknowledgementStatus { get; set; }
        public bool HasAcknowledgementStatus { get; set; }
        [JsonProperty("activityType")]
        public string ActivityType { get; set; }
        /// <summary>
        /// Builds a Shift entry from a schedule shift. The caller supplies labor codes, a
        /// preformatted rounded duration and total work hours. The request flags default to false
        /// and are stored as values, so the three nullable Has*Request properties are never null on
        /// entries made here. Every field is read from shift, so it must not be null.
        /// </summary>
        public static UserCalendarEventModel Create(
            Models.Schedule.Shift shift,
            List<LaborCode> laborCodes,
            string shiftDurationRounded,
            decimal totalWorkHours,
            bool showTradeRequest = default,
            bool showCoverRequest = default,
            bool showDropRequest = default,
            bool hasPendingRequest = false)
        {
            // CalendarDate takes the start date, so a shift crossing midnight is listed under its
            // start day. ActivityTypeColor gets a leading # added. ShiftDuration uses hh:mm tt
            // through interpolation, which pads hours to two digits and uses the current culture,
            // unlike EventData. In an English culture a 9:00 to 17:30 shift with duration text
            // 8.5h reads 09:00 AM - 05:30 PM • 8.5h. HasAcknowledgementStatus is true exactly when
            // the shift has a status.
            return new UserCalendarEventModel
            {
                CalendarDate = shift.StartAt.Date,

                StartTime = shift.StartAt,
                EndTime = shift.EndAt,
                EventType = "Shift",
                IsShift = true,
                Title = shift.Title,

                LocationName = shift.LocationName,
                PositionName = shift.PositionName,
                DepartmentName = shift.DepartmentName,
                WorkSiteName = shift.WorkSiteName,
                WorkSiteAddrLine1 = shift.WorkSiteAddrLine1,
                WorkSiteAddrLine2 = shift.WorkSiteAddrLine2,
                ActivityTypeName = shift.ActivityTypeName,
                ActivityTypeColor = $"#{shift.ActivityTypeColor}",
                PositionColor = shift.PositionColor,
                Color = Color.FromArgb(shift.Color),
                IsXimbleShift = true,
                ShiftDuration = $"{shift.StartAt:hh:mm tt} - {shift.EndAt:hh:mm tt} • {shiftDurationRounded}",
                TotalWorkHours = totalWorkHours,
                Notes = shift.Notes,
                BreakRules = shift.BreakRules,
                Break1Start = shift.Break1Start,
                Break1End = shift.Break1End,
                Break2Start = shift.Break2Start,
                Break2End = shift.Break2End,
                EmployeeId = shift.EmployeeId,
                PositionId = shift.PositionId,
                ShiftId = shift.Id,
                LocationId = shift.LocationId,
                DepartmentId = shift.DepartmentId,
                Distance = shift.Distance,
                LocationAddressLine1 = shift.LocationAddressLine1,
                LocationAddressLine2 = shift.LocationAddressLine2,
                HasPendingRequest = hasPendingRequest,
                HasTradeRequest = showTradeRequest,
                HasCoverRequest = showCoverRequest,
                HasDropRequest = showDropRequest,
                IsRepeated = shift.IsRepeated,
                RepeatedShiftDate = shift.RepeatedShiftDate,
                RepeatedShiftId = shift.RepeatedShiftId,
                HasAcknowledgementStatus = shift.AcknowledgementStatus != null,
                AcknowledgementStatus = shift.AcknowledgementStatus,
                WorkSitePhone = shift.WorkSitePhone,
                LocationPhone = shift.LocationPhone,
                LocationCountry = shift.LocationCountry,
                LocationState = shift.LocationState,
                LocationCity = shift.LocationCity,
                WorkSiteCity = shift.WorkSiteCity,
                WorkSiteState = shift.WorkSiteState,
                LaborCodes = laborCodes,
                WorkLocationId = shift.WorkLocationId,
                WorkLocationName = shift.WorkLocationName,
            };
        }
        /// <summary>
        /// These three have no JSON attribute; Create fills them from its labor code list and the
        /// shift.
        /// </summary>
        public List<LaborCode> LaborCodes { get; set; }
        public Guid? WorkLocationId { get; set; }
        public string WorkLocationName { get; set; }
    }
}
