using DralaVan.Shared.Models.TimeCard;
using System;
using System.Collections.Generic;

namespace DralaVan.Modules.TimeSheet.Models;

/// <summary>
/// The time-sheet summary call's answer: the current and the previous pay period.
/// </summary>
public class TimeSheetSummaries
{
    public TimeSheetSummary CurrentTimeSheetSummary { get; set; }

    public TimeSheetSummary PreviousTimeSheetSummary { get; set; }
}

/// <summary>
/// One pay period's allocated hours, by earning and by department.
/// </summary>
public class TimeSheetSummary
{
    public DateTime Start_Date { get; set; }

    public DateTime End_Date { get; set; }

    public double AllocationTotal { get; set; }

    public List<AllocationEarningTotal> AllocationEarningTotal { get; set; } = new();

    public List<DepartmentHourEarning> DepartmentHourEarnings { get; set; } = new();
}

public class AllocationEarningTotal
{
    public string EarningCode { get; set; }

    public double Total { get; set; }

    /// <summary>
    /// Set by the summary screen from Total.
    /// </summary>
    public string TotalDisplay { get; set; }
}
