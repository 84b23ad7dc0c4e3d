namespace DralaVan.Shared.Constants;

/// <summary>
/// Names of the screens reported to analytics.
/// </summary>
public static class AnalyticsConstants
{
    public static class ScreenNames
    {
        public const string ShiftRequestDetails = "Shift request details";
    }
}
