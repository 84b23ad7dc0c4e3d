/*
 * Converts an accrual balance model into TimeOffAccrualDetails, reading every value from its
 * TypeBalance and casting the numeric balances to decimal.
 */
using DralaVan.Shared.Interfaces;
using DralaVan.Shared.Models.TimeOff;

namespace DralaVan.Modules.TimeOff.Mapping;

public class AccrualBalancesMapper : IMapper<AccrualBalancesModel, TimeOffAccrualDetails>
{
    public AccrualBalancesMapper()
    {
    }

    public TimeOffAccrualDetails Map(AccrualBalancesModel from)
    {
        // Both from and its TypeBalance must be non-null; the later member reads throw
        // NullReferenceException otherwise.
        var accrualBalances = from.TypeBalance;
        return new TimeOffAccrualDetails
        {
            BenefitId = accrualBalances.TimeOffTypeId.ToString(),
            BenefitCode = accrualBalances.TimeOffTypeCode,
            BenefitDescription = accrualBalances.TimeOffTypeName,
            AccruedHours = (decimal)accrualBalances.AccruedBalance,
            UsedHours = (decimal)accrualBalances.UsedBalance,
            ApprovedHours = (decimal)accrualBalances.ScheduledBalance,
            AvailableBalance = (decimal)(accrualBalances.CurrentBalance - accrualBalances.ScheduledBalance),
            BenefitYearStart = accrualBalances.ActivityStartDate,
            BenefitYearEnd = accrualBalances.ActivityEndDate,
            TimeOffRuleId = accrualBalances.TimeOffRuleId,
            StartingBalance = (decimal)accrualBalances.StartOfBenefitYearBalance,
            ExpiredBalance = (decimal)accrualBalances.ExpiredBalance,
            ScheduledBalance = (decimal)accrualBalances.ScheduledBalance,
            EarningCode = accrualBalances.DefaultEarning?.EarningUid
        };
    }
}
