#nullable disable

namespace DralaVan.Modules.Schedule.ViewModels;

/// <summary>
/// Wraps the two tabs to appear on the manage schedules page
/// </summary>
public enum ManageScheduleTabs
{
    /// <summary>
    /// Represents shifts
    /// </summary>
    Shifts = 0,
    /// <summary>
    /// represents open shifts
    /// </summary>
    OpenShifts = 1
}
