using System;

namespace DralaVan.Modules.Schedule.Models;

/// <summary>
/// Marks one calendar date with whether it has shifts and whether it has requests.
/// </summary>
public class MonthInfoDayModel
{
    public DateTime Date { get; set; }

    public bool HasShifts { get; set; }

    public bool HasRequests { get; set; }
}
