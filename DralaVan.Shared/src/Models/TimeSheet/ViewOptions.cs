/*
 * Holds a user's time card display choices: 24-hour clock, hours as HH:MM, decimal places, an
 * expand preference, a display period, and whether to show first and last punches.
 */
namespace DralaVan.Shared.Models.TimeSheet
{
    public class ViewOptions
    {
        public string TimeCardViewOptionId { get; set; }

        public string UserId { get; set; }

        public bool Show24HourFormat { get; set; }

        public bool ShowHourMinuteFormat { get; set; }

        public int NumberOfDecimalPlaces { get; set; }

        public int ExpandPreference { get; set; }

        public DisplayPeriod DisplayPeriod { get; set; }

        public bool ShowFirstLastPunches { get; set; }
    }
}
