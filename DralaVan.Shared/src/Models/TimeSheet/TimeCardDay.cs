/*
 * Models one day of a time card and a grouped view of its hours. TimeCardDay holds the day's
 * unprocessed and moved punches, punch pairs, hours, other pay, exceptions, schedules, note and
 * totals. It also holds flags for notes, locking, exceptions, acknowledgement and unprocessed
 * punches. TimeCardDayHourGroup is one row for a department, earning code and labor codes, with an
 * amount and its two-decimal text.
 */
using DralaVan.Shared.Models.TimeCard;
using System;
using System.Collections.Generic;

namespace DralaVan.Shared.Models.TimeSheet
{
    public partial class TimeCardDay
    {
        public string DisplayDate { get; set; }

        public List<PunchData> UnprocessedPunchList { get; set; }

        public List<PunchMoved> MovedPunchList { get; set; }

        public List<PunchPair> PunchPairList { get; set; }

        public List<Hour> HourList { get; set; }

        public List<OtherPay> OtherPayList { get; set; }

        public List<TimeCardExceptionOccurrence> ExceptionList { get; set; }

        public DailyNote Note { get; set; }

        public TimeCardDayTotals DailyTotals { get; set; }

        public bool HasNotes { get; set; }

        public bool IsLocked { get; set; }

        public bool HasCriticalExceptions { get; set; }

        public bool HasNonCriticalExceptions { get; set; }

        public bool IsAllExceptionsAcknowledged { get; set; }

        public bool IsAllCriticalExceptionsAcknowledged { get; set; }

        public bool IsAllNonCriticalExceptionsAcknowledged { get; set; }

        public bool HasUnprocessedPunches { get; set; }

        public List<Schedule> ScheduleList { get; set; }

        /// <summary>
        /// Holds the day as a DateTime next to the DisplayDate string. Flags such as HasNotes and
        /// HasUnprocessedPunches are stored values, not computed from the lists, so nothing here
        /// keeps them matched to the lists.
        /// </summary>
        public DateTime DateTimeValue { get; set; }

        public List<TimeCardDayHourGroup> HourGroups { get; set; }
    }

    public class TimeCardDayHourGroup
    {
        public long? DepartmentUid { get; set; }
        public string DisplayDepartment { get; set; }
        public string EarningCodeUid { get; set; }
        public string DisplayEarning { get; set; }
        public string LaborCodes { get; set; }
        public decimal Amount { get; set; }
        /// <summary>
        /// Computed on each read from Amount with the custom format "0.00" in the current culture.
        /// For example, 7.5 gives "7.50" and 8.456 gives "8.46". It has no setter.
        /// </summary>
        public string AmountFormatted
        {
            get
            {
                return Amount.ToString("0.00");
            }
        }
    }
}
