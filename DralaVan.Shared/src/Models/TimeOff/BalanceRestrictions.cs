/*
 * Groups the maximum, minimum and forecasted balance settings that a time-off rule carries.
 */
namespace DralaVan.Shared.Models.TimeOff;

public class BalanceRestrictions
{
    public BalanceMax BalanceMax { get; set; }
    public BalanceMin BalanceMin { get; set; }
    public ForecastedBalance ForecastedBalance { get; set; }
}
