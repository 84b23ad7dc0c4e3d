/*
 * Holds the lists of items offered in each schedule filter. It also exposes helpers that return an
 * item only when a list has exactly one entry, which lets a caller preselect the single choice.
 */
using System.Collections.Generic;
using System.Linq;

namespace DralaVan.Modules.Schedule.Models;

public class ExpandedScheduleFiltersModel
{
    public List<EmployeeBasicInfoMobile> EmployeesFilterItems { get; set; }
    public List<IdNameModel> LocationsFilterItems { get; set; }
    public List<IdNameModel> PositionsFilterItems { get; set; }
    public List<IdNameModel> DepartmentsFilterItems { get; set; }
    public List<ActivityTypeBasicInfoModel> ActivityTypesFilterItems { get; set; }
    public List<WorkSiteModel> WorkSiteFilterItems { get; set; }
    public List<IdNameModel> WorkLocationFilterItems { get; set; }

    /// <summary>
    /// The property pattern is false both for a null list and for any count other than 1.
    /// </summary>
    bool IsEmployeeListNotEmptyAndHasOneItem()
    {
        return EmployeesFilterItems is { Count: 1 };
    }
    
    bool IsLocationListNotEmptyAndHasOneItem()
    {
        return LocationsFilterItems is { Count: 1 };
    }
    
    bool IsJobListNotEmptyAndHasOneItem()
    {
        return PositionsFilterItems is { Count: 1 };
    }

    /// <summary>
    /// Returns null for a null list, an empty list or a list of several items. For example, two
    /// employees give null and one employee gives that employee.
    /// </summary>
    public EmployeeBasicInfoMobile GetFirstEmployeeIfExist()
    {
        if (!IsEmployeeListNotEmptyAndHasOneItem()) return null;
        
        return EmployeesFilterItems.FirstOrDefault(); 
    }
    
    /// <summary>
    /// Follows the same rule as GetFirstEmployeeIfExist: LocationsFilterItems must hold exactly one
    /// item.
    /// </summary>
    public IdNameModel GetFirstLocationIfExist()
    {
        if (!IsLocationListNotEmptyAndHasOneItem()) return null;
        
        return LocationsFilterItems.FirstOrDefault(); 
    }
    
    /// <summary>
    /// Reads PositionsFilterItems; the job wording in the name refers to positions.
    /// </summary>
    public IdNameModel GetFirstJobIfExist()
    {
        if (!IsJobListNotEmptyAndHasOneItem()) return null;
        
        return PositionsFilterItems.FirstOrDefault(); 
    }
}
