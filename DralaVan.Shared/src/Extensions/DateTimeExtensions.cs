/*
 * Finds the most recent date with a given weekday by walking dates backward.
 */
namespace DralaVan.Shared.Extensions
{
    public static class DateTimeExtensions
    {
        public static DateTime WeekStartDate(this DateTime instance, DayOfWeek? defaultStartDay)
        {
            if (instance.DayOfWeek != defaultStartDay)
            {
                // Scans from instance back to seven days earlier; a Wednesday with Monday as the
                // start yields Wed, Tue, Mon and returns that Monday at midnight.
                var daysToShow = From(instance, instance.AddDays(-7));
                foreach (var startOfWeek in daysToShow.Where(date => date.DayOfWeek == defaultStartDay))
                {
                    return startOfWeek;
                }
            }
            // Reached when instance is already on the start day, keeping its time of day, or when
            // defaultStartDay is null and nothing matched.
            return instance;
        }

        public static IEnumerable<DateTime> From(this DateTime instance, DateTime endAt)
        {
            var next = instance.Date;
            // Includes endAt itself; an endAt later than instance yields nothing.
            while (next >= endAt.Date)
            {
                yield return next;
                next = next.AddDays(-1);
            }
        }
    }
}
