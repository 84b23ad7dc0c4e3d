using DralaVan.Shared.Helpers;

namespace DralaVan.Modules.Dashboard.Messages;

/// <summary>Formatting of app data the dashboard's tiles show.</summary>
public static class AppDataExtensions
{
    /// <summary>The shift's date written out in full (DateTimeHelper.GetFullDateFormat).</summary>
    public static string GetFullDateFormat(this DateTime date) => DateTimeHelper.GetFullDateFormat(date);
}
