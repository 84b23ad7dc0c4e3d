using System;
using System.Collections.Generic;
using System.Linq;
using DralaVan.Modules.Schedule.Models;
using DralaVan.Shared.Enums;
using DralaVan.Shared.Managers;
using DralaVan.Shared.Models.Schedule;
using DralaVan.Shared.Utilities;

namespace DralaVan.Modules.Schedule.Helpers;

/// <summary>
/// Formatting and rule helpers shared by the schedule screens (and the dashboard's schedule tiles).
/// </summary>
public static class ScheduleHelper
{
    /// <summary>
    /// "08:00 AM - 04:30 PM • 8h30min": the shift's times and its rounded duration.
    /// </summary>
    public static string GetShiftDurationFormatted(DateTime startAt, DateTime endAt)
    {
        return $"{startAt:hh:mm tt} - {endAt:hh:mm tt} • {ScheduleManager.GetShiftDurationRounded(endAt - startAt)}";
    }

    /// <summary>
    /// The distance with its unit when the client calculates distances, else empty.
    /// </summary>
    public static string GetShiftDistanceFormatted(bool calculateDistance, double? shiftDistance, string calculateDistanceMetric)
    {
        if (!calculateDistance || !shiftDistance.HasValue)
            return string.Empty;
        return $"{Math.Round(shiftDistance.Value, 1)} {calculateDistanceMetric}";
    }

    /// <summary>
    /// The shift's labor codes, each named after the labor category it belongs to.
    /// </summary>
    public static List<LaborCode> SetLaborCodes(Dictionary<Guid, LaborCode> laborCategories, IEnumerable<LaborCategoryModel> laborCategoriesList)
    {
        var laborCodes = new List<LaborCode>();
        foreach (var item in laborCategories)
        {
            var category = laborCategoriesList.FirstOrDefault(c => c.Id == item.Key);
            if (category == null || item.Value == null)
                continue;
            item.Value.LaborCategoryName = category.Name;
            laborCodes.Add(item.Value);
        }
        return laborCodes;
    }

    /// <summary>
    /// True when the client allows the request type and the shift has such a request pending.
    /// </summary>
    public static bool HasRequest(ShiftRequestType requestType, IAppUtil appUtil, bool hasPendingRequest)
    {
        return requestType switch
        {
            ShiftRequestType.TradeShift => appUtil.UserSettings.EmployeesCanTradeShifts && hasPendingRequest,
            ShiftRequestType.ReplaceShift => appUtil.UserSettings.EmployeesCanCoverShifts && hasPendingRequest,
            ShiftRequestType.DropShift => appUtil.UserSettings.EmployeeCanDropShifts && hasPendingRequest,
            _ => false,
        };
    }

    public static Dictionary<string, bool> SetDefaultFeatureFlagValues(bool type = false)
    {
        return ScheduleManager.SetDefaultFeatureFlagValues(type);
    }

    /// <summary>
    /// The most recent date (today included) that falls on the week start day the client set.
    /// </summary>
    public static DateTime GetWeekStartDate(int weekStartDay, DayOfWeek today)
    {
        var diff = ((int)today - weekStartDay + 7) % 7;
        return DateTime.Today.AddDays(-diff);
    }
}
