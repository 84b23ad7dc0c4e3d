/*
 * Groups four time-exception categories, each split into current and previous pay-period lists of
 * TimeInsightsEmployees entries. Every list may be null, since none is initialized here.
 */
namespace DralaVan.Shared.Models.TimeCard;
public class TimeInsightsSummary
{
    public TimeInsightsPayPeriod CriticalExceptions { get; set; }
    public TimeInsightsPayPeriod NonCriticalExceptions { get; set; }
    public TimeInsightsPayPeriod MissedPunchRequests { get; set; }
    public TimeInsightsPayPeriod PunchLocationRestrictions { get; set; }
}

public class TimeInsightsPayPeriod
{
    public List<TimeInsightsEmployees> CurrentPayPeriod { get; set; }
    public List<TimeInsightsEmployees> PreviousPayPeriod { get; set; }
}
