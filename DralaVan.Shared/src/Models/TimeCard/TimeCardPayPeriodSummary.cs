/*
 * Groups the current and previous time card pay periods with an untyped validation result.
 */
namespace DralaVan.Shared.Models.TimeCard;

public class TimeCardPayPeriodSummary
{
    public TimeCardPayPeriod CurrentPayPeriod{ get; set; }
    public TimeCardPayPeriod PreviousPayPeriod { get; set; }

    public object ValidationResult { get; set; }

}
