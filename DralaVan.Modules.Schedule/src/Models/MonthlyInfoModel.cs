using System.Collections.Generic;

namespace DralaVan.Modules.Schedule.Models;

/// <summary>
/// Holds a month view as a list of weeks, each containing days.
/// </summary>
public class MonthlyInfoModel
{
    public List<MonthInfoWeekModel> Weeks { get; set; }
}
