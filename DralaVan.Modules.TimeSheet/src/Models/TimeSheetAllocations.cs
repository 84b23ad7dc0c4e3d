using DralaVan.Shared.Models.TimeSheet;
using System;
using System.Collections.Generic;

namespace DralaVan.Modules.TimeSheet.Models;

/// <summary>
/// The daily-allocations call's answer for a pay period: the allocations with their hours, and the
/// punched hours not allocated to any of them.
/// </summary>
public class TimeSheetDailyAllocations
{
    public List<AllocationDetail> AllocationDetails { get; set; } = new();

    public List<Hour> UnAllocatedHours { get; set; } = new();

    public double UnallocatedTotalHours { get; set; }
}

/// <summary>
/// One allocation (a department and its labor category items) and its hours in the pay period.
/// </summary>
public class AllocationDetail
{
    public string GroupId { get; set; }

    public long DepartmentUid { get; set; }

    public string DepartmentName { get; set; }

    public List<TimeAllocationLaborCategory> TimeAllocationLaborCategory { get; set; } = new();

    public double PayPeriodTotalHours { get; set; }

    public List<Hour> AllocationHours { get; set; } = new();
}

/// <summary>
/// One row of the day view: an allocation's hours on one date.
/// </summary>
public class TimeSheetDailyDisplay
{
    public string GroupId { get; set; }

    public string DepartmentName { get; set; }

    public string LaborCategoryItems { get; set; }

    public bool HasLaborCategoryItems { get; set; }

    public string HourId { get; set; }

    public double Hours { get; set; }

    public double OriginalHours { get; set; }

    public DateTime TimeSheetDate { get; set; }

    public bool HasOtherHours { get; set; }

    public double OtherHours { get; set; }
}

public enum AllocationStatus
{
    None = 0,
}

/// <summary>
/// One day's hours of an allocation as posted to allocation/hours.
/// </summary>
public class TimeSheetAllocationHours
{
    public int ClientId { get; set; }

    public string EmployeeUid { get; set; }

    public string DepartmentUid { get; set; }

    public string EarningCodeUid { get; set; }

    public string StartDateTime { get; set; }

    public string EndDateTime { get; set; }

    public string DisplayDate { get; set; }

    public bool CanBeProcessed { get; set; }

    public bool IsEdited { get; set; }

    public bool DisplayHhMm { get; set; }

    public string AllocationGroupId { get; set; }

    public AllocationStatus Status { get; set; }

    public string Total { get; set; }

    public string TotalString { get; set; }

    public List<string> AllocationAssociatedHourIds { get; set; }

    public List<LaborHourAssociation> LaborHourAssociations { get; set; }

    public string HourId { get; set; }
}
