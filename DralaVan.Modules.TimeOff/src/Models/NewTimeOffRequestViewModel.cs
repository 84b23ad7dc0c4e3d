/*
 * Shapes a time-off request for the view layer. The abstract base holds identity, status, company,
 * client, employee, benefit, earning code and balance figures. The concrete class adds the days as
 * TimeOffRequestDayForAccruals items. Unlike the JSON request types, these properties carry no
 * serialization attributes.
 */
using DralaVan.Modules.TimeOff.Enums;

namespace DralaVan.Modules.TimeOff.Models
{
    public class NewTimeOffRequestViewModel: NewTimeOffRequestBase
    {
        public IEnumerable<TimeOffRequestDayForAccruals>? Days { get; set; }
    }

    public abstract class NewTimeOffRequestBase
    {
        public Guid? TimeOffRequestId { get; set; }

        /// <summary>
        /// Status is an enum here, whereas UpdatedTimeOffRequest carries it as a string.
        /// </summary>
        public TimeOffRequestStatusType Status { get; set; }

        public int CompanyId { get; set; }

        public int ClientId { get; set; }

        public long EmployeeId { get; set; }

        public string? BenefitCode { get; set; }

        public string? Comment { get; set; }

        public string? PlanName { get; set; }

        public string? ConfirmationId { get; set; }

        public string? TimeOffRuleId { get; set; }

        public decimal? AvailableBalance { get; set; }

        public decimal? ForecastedBalance { get; set; }

        public decimal? StartingBalance { get; set; }

        public decimal? AccruedYTD { get; set; }

        public decimal? UsedYTD { get; set; }

        public decimal? ExpiredYTD { get; set; }

        public decimal? Scheduled { get; set; }

        public string? EarningCode { get; set; }

        public int CreatedFrom { get; set; }

        public int UpdatedFrom { get; set; }
    }
}
