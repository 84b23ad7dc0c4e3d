using DralaVan.Shared.Models.Schedule;
using Microsoft.Maui.Graphics;

namespace DralaVan.Modules.Schedule.Models;

/// <summary>
/// One card of the schedule lists (ScheduleView's ScheduleItem bindings) with the shift or
/// request it was built from.
/// </summary>
public class ScheduleItemModel
{
    public string Date { get; set; }
    public string Hours { get; set; }
    public string Job { get; set; }
    public string Location { get; set; }
    public string ShiftDescription { get; set; }
    public string Note { get; set; }
    public string Name { get; set; }
    public string ScheduleType { get; set; }
    public string OpenShiftId { get; set; }
    public string RemainingSlots { get; set; }
    public Color LeftSeparatorColor { get; set; }
    public bool IsEmployeeShift { get; set; }
    public DateTime StartAt { get; set; }
    public DateTime EndAt { get; set; }

    /// <summary>
    /// The shift this card shows (my schedule and team tabs).
    /// </summary>
    public Shift Shift { get; set; }

    /// <summary>
    /// The request this card shows (pick-up tab).
    /// </summary>
    public ReceivedRequestData Request { get; set; }
}
