/*
 * Holds one day's totals: hours as a double and as text, other pay, the HH:MM display flag, and a
 * breakdown by earning code.
 */
using DralaVan.Shared.Models.TimeCard;
using System.Collections.Generic;

namespace DralaVan.Shared.Models.TimeSheet
{
    public class DailyTotals
    {
        public double OtherPayTotal { get; set; }

        public double TotalHours { get; set; }

        public string EarningCodeHoursDisplay { get; set; }

        public bool DisplayHhMm { get; set; }

        public List<EarningDailyTotal> EarningDailyTotals { get; set; }

        public string TotalHoursString { get; set; }
    }
}
