using DralaVan.Modules.Schedule.Controls;

namespace DralaVan.Modules.Schedule.Views;

/// <summary>
/// The shift cards of the manager's two lists (shifts and open shifts).
/// </summary>
public partial class ManageScheduleView
{
    private object LoadManageScheduleEventTemplate() => CreateShiftCard();

    private object LoadOpenShiftTemplate() => CreateShiftCard();

    private static ScheduleItem CreateShiftCard()
    {
        var card = new ScheduleItem();
        card.SetBinding(ScheduleItem.DateProperty, "Date");
        card.SetBinding(ScheduleItem.HoursProperty, "Hours");
        card.SetBinding(ScheduleItem.JobProperty, "Job");
        card.SetBinding(ScheduleItem.LocationProperty, "Location");
        card.SetBinding(ScheduleItem.ShiftDescriptionProperty, "ShiftDescription");
        card.SetBinding(ScheduleItem.TimeOffDataNameProperty, "Name");
        card.SetBinding(ScheduleItem.NoteProperty, "Note");
        card.SetBinding(ScheduleItem.LeftSeparatorColorProperty, "LeftSeparatorColor");
        return card;
    }
}
