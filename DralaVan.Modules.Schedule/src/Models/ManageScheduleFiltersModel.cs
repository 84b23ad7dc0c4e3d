/*
 * Extends the schedule filters with department, activity type and work-site selections, a selected
 * date and several toggles. The helpers report whether a selection list is empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DralaVan.Modules.Schedule.Models;

public class ManageScheduleFiltersModel : ScheduleFiltersModel
{
    public bool ShowMyDirectReports { get; set; }
    public bool IsOpenShift { get; set; }
    /// <summary>
    /// Starts as an empty list so IsDepartmentListEmpty works at once. Assigning null makes Any()
    /// throw ArgumentNullException.
    /// </summary>
    public List<IdNameModel> SelectedDepartments { get; set; } = new List<IdNameModel>();
    public List<ActivityTypeBasicInfoModel> SelectedActivityTypes { get; set; } = new List<ActivityTypeBasicInfoModel>();
    public List<WorkSiteModel> SelectedWorkSites { get; set; } = new List<WorkSiteModel>();
    public DateTime SelectedDate { get; set; }
    /// <summary>
    /// Defaults to true, so time off and availability are shown until a caller turns them off.
    /// </summary>
    public bool ShowTimeOffAndAvailability { get; set; } = true;
    public bool IsDepartmentListEmpty()
    {
        return !SelectedDepartments.Any();
    }

    public bool IsActivityTypeListEmpty()
    {
        return !SelectedActivityTypes.Any();
    }
    
    public bool IsWorkSitesListEmpty()
    {
        return !SelectedWorkSites.Any();
    }
}
