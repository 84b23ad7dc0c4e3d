namespace DralaVan.Modules.Schedule.Controls;

/// <summary>
/// A day that has something scheduled; the calendar marks it.
/// </summary>
public class CalendarEvent
{
    public DateTime EventDateTime { get; set; }
}
