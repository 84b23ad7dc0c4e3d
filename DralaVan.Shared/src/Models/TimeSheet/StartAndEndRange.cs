/*
 * Holds a start date, an end date and a text RangeTimeSpan value.
 */
using System;

namespace DralaVan.Shared.Models.TimeSheet
{
    public class StartAndEndRange
    {
        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }

        public string RangeTimeSpan { get; set; }
    }
}
