using System;
using System.Globalization;

namespace DralaVan.Shared.Models.TimeSheet
{
    /// <summary>
    /// What a pay period's day row shows (PayPeriodTimeSheet), read off DateTimeValue.
    /// </summary>
    public partial class TimeCardDay
    {
        public string DateFormatted => DateTimeValue.ToString("MMM dd", new CultureInfo("en-US"));

        public string DayOfWeekFormatted => DateTimeValue.ToString("dddd", new CultureInfo("en-US"));

        public bool IsToday => DateTimeValue.Date == DateTime.Now.Date;

        public bool IsFutureDay => DateTimeValue.Date > DateTime.Now.Date;
    }

    public partial class TimeCardDayTotals
    {
        public string TotalHoursFormatted => TotalHours.ToString("0.00");
    }
}
