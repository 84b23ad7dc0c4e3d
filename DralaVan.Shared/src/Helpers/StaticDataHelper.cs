/*
 * Singleton that holds shared, mutable values; the private constructor leaves Instance as the only
 * object, so every reader sees each write.
 */
namespace DralaVan.Shared.Helpers
{
    public class StaticDataHelper
    {
        private StaticDataHelper()
        {
        }

        public static StaticDataHelper Instance { get; } = new StaticDataHelper();

        public string MessageType { get; set; }
        public string arg1 { get; set; }
        public int FirstDayOfWeek { get; set; } = 1;
        public int LastDayOfWeek { get; set; } = 7;
        public DateTime CalendarSelectedDate { get; set; }
    }
}
