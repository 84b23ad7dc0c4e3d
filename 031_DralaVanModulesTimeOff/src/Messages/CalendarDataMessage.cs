using CommunityToolkit.Mvvm.Messaging.Messages;

namespace DralaVan.Modules.TimeOff.Models;

/// <summary>
/// Tells calendar listeners to reload (the value names the action, e.g. "RefreshCalendarData").
/// </summary>
public class CalendarDataMessage : ValueChangedMessage<string>
{
    public CalendarDataMessage(string value) : base(value)
    {
    }
}
