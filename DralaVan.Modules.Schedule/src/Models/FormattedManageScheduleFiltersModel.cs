namespace DralaVan.Modules.Schedule.Models;

/// <summary>
/// Holds the schedule filter choices as a string per category in place of lists, together with the
/// direct-reports and time-off-and-availability toggles.
/// </summary>
public class FormattedManageScheduleFiltersModel
{
    public string SelectedEmployeeIds { get; set; }
    public string SelectedLocationIds { get; set; }
    public string SelectedJobIds { get; set; }
    public string SelectedDepartmentIds { get; set; }
    public string SelectedActivityTypeIds { get; set; }
    public string SelectedWorkSiteIds { get; set; }
    public bool ShowMyDirectReports { get; set; }
    public bool ShowTimeOffAndAvailability { get; set; }
    public string SelectedWorkLocationIds { get; set; }
}
