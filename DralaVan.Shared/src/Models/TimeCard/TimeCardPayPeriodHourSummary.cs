/*
 * Models a pay period's hours: per-day worked and scheduled hours with exception counts, the
 * period totals, and hours by earning code. Each day compares its date with the local date when
 * read, and the comparison picks today's text, whether worked or scheduled hours are shown, and
 * the subtext. Because the check happens on each read, the same object can report differently
 * after midnight.
 */
using System.Collections.Generic;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Messaging.Messages;
using static SQLite.SQLite3;

namespace DralaVan.Shared.Models.TimeCard
{
    public class TimeCardPayPeriodHourSummary
    {
        public DateTime PeriodStartDate { get; set; }
        public string? PeriodStartDateFormatted => PeriodStartDate.ToString("MMM dd, yyyy");
        public DateTime PeriodEndDate { get; set; }
        public string? PeriodEndDateFormatted => PeriodEndDate.ToString("MMM dd, yyyy");
        public IEnumerable<CurrentTimeCardHoursOneDay>? Days { get; set; }

        public decimal? TotalScheduledHours { get; set; }
        /// <summary>
        /// A null total shows as "0.00"; the format keeps two decimals, so 7.5 gives "7.50".
        /// </summary>
        public string? TotalScheduledHoursFormatted => $"{TotalScheduledHours ?? 0:0.00}";

        public decimal? TotalWorkedHours { get; set; }
        public string? TotalWorkedHoursFormatted => $"{TotalWorkedHours ?? 0:0.00}";
        public IEnumerable<WorkedHour>? TotalHoursByEarningCode { get; set; }
        public DateTime? HoursWorkedLastUpdateTime { get; set; }
        /// <summary>
        /// Stays null when no update time is set, instead of falling back to a default text.
        /// </summary>
        public string? HoursWorkedLastUpdateTimeFormatted => HoursWorkedLastUpdateTime?.ToString("MM/dd hh:mm tt");

    }

    public class CurrentTimeCardHoursOneDay
    {
        public DateTime Date { get; set; }
        public string DateFormatted => Date.ToString("MMM dd, yyyy");
        /// <summary>
        /// GetHashCode of the enum returns its underlying value, so Sunday is 0 and Saturday is 6.
        /// </summary>
        public int DayOfWeek => Date.DayOfWeek.GetHashCode();
        public string DayOfWeekName => Date.DayOfWeek.ToString();
        public decimal? WorkedHours { get; set; }
        public string WorkedHoursFormatted => $"{WorkedHours ?? 0:0.00}";
        public decimal? ScheduledHours { get; set; }
        public string ScheduledHoursFormatted => $"{ScheduledHours ?? 0:0.00}";
        public int CriticalExceptions { get; set; }
        public int NonCriticalExceptions { get; set; }
        public bool HasCriticalException => CriticalExceptions > 0;
        /// <summary>
        /// A day with both kinds of exception counts only as critical here, so the two flags never
        /// both hold.
        /// </summary>
        public bool HasOnlyNonCriticalException => CriticalExceptions == 0 && NonCriticalExceptions > 0;

        public bool HasException => HasOnlyNonCriticalException || HasCriticalException;

        public string DayOfWeekFormatted
        {
            get
            {
                var today = DateTime.Now.Date;
                // Both sides are midnight values, so Days is a whole-day difference: 0 is today,
                // positive numbers are future days and negative numbers are past days.
                var differenceInDates = (Date.Date - today).Days;
                if (differenceInDates == 0)
                {
                    // Today's name is followed by " -" and the localized "Today" text, with no
                    // space after the dash unless the resource supplies one.
                    return $"{Date.ToString("dddd")}{string.Format("{0}{1}", " -", DralaVan.Shared.Helpers.ResourceHelper.GetText("Today"))}";
                }
                else
                {
                    return Date.ToString("dddd");
                }
            }
        }

        public bool IsToday
        {
            get
            {
                var today = DateTime.Now.Date;
                var differenceInDates = (Date.Date - today).Days;
                if (differenceInDates == 0)
                    return true;
                else
                    return false;
            }
        }

        public bool IsFutureDay
        {
            get
            {
                var today = DateTime.Now.Date;
                var differenceInDates = (Date.Date - today).Days;
                if (differenceInDates > 0)
                    return true;
                else
                    return false;
            }
        }

        public string DisplayHoursFormatted
        {
            get
            {
                var today = DateTime.Now.Date;
                var differenceInDates = (Date.Date - today).Days;
                // Today and past days show worked hours, and future days show scheduled hours. For
                // example, tomorrow with 8 scheduled hours shows "8.00".
                if (differenceInDates <= 0)
                    return WorkedHoursFormatted;
                else
                    return ScheduledHoursFormatted;
            }
        }

        public string HoursSubText
        {
            get
            {
                var today = DateTime.Now.Date;
                var differenceInDates = (Date.Date - today).Days;

                // Today always gets the "AsOfLastOutPunch" text. A future day gets "Scheduled"
                // only when its scheduled hours are above zero, and past days get nothing.
                if (differenceInDates == 0)
                    return DralaVan.Shared.Helpers.ResourceHelper.GetText("AsOfLastOutPunch");
                else if ((ScheduledHours ?? 0) > 0 && differenceInDates > 0)
                    return DralaVan.Shared.Helpers.ResourceHelper.GetText("Scheduled");
                return string.Empty;
            }
        }
    }

    public class WorkedHour
    {
        public decimal Amount { get; set; }
        public string AmountFormatted => $"{Amount:0.00}";
        public string? EarningCodeUid { get; set; }
        public string? EarningCode { get; set; }
        public string? EarningDescription { get; set; }
    }
}
