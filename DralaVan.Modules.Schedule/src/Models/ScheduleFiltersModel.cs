namespace DralaVan.Modules.Schedule.Models;

/// <summary>
/// The schedule filters both the employee's and the manager's filter pages choose.
/// </summary>
public class ScheduleFiltersModel
{
    public List<IdNameModel> SelectedEmployees { get; set; } = new List<IdNameModel>();
    public List<IdNameModel> SelectedLocations { get; set; } = new List<IdNameModel>();
    public List<IdNameModel> SelectedJobs { get; set; } = new List<IdNameModel>();
    public List<IdNameModel> SelectedWorkLocations { get; set; } = new List<IdNameModel>();
}
