/*
 * Returns how far the selected weekday lies after the first weekday, so first 1 and selected 0
 * give 6.
 */
namespace DralaVan.Shared.Helpers;

public static class CalendarHelper
{
    public static int GetNumberOfFirstDayInCalendarWeek(int firstDayOfWeek, int selectedDayOfWeek)
    {
        var number = 7 + selectedDayOfWeek - firstDayOfWeek;
        if (number >= 7)
        {
            number = number - 7;
        }

        return number;
    }
}
