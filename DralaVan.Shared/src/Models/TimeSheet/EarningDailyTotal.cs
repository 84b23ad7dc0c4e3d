/*
 * Gives the hours for one earning code on one date, with a sort key, the HH:MM flag, a count of
 * decimal places and two prepared display strings.
 */
using System;

namespace DralaVan.Shared.Models.TimeSheet
{
    public class EarningDailyTotal
    {
        public string EarningCode { get; set; }

        public DateTime EarningDate { get; set; }

        public double HoursTotal { get; set; }

        public int PayCategorySort { get; set; }

        public bool ShowHhMmFormat { get; set; }

        public int NumberOfDecimals { get; set; }

        public string HoursTotalString { get; set; }

        public string EarningHoursString { get; set; }
    }
}
