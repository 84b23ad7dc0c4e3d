using System.Collections.Generic;

namespace DralaVan.Modules.Schedule.Models;

/// <summary>
/// Holds the day entries for one week of a month view.
/// </summary>
public class MonthInfoWeekModel
{
    public List<MonthInfoDayModel> Days { get; set; }
}
