/*
 * Flattens a manager-side request summary into ManageTimeOffRequest by copying fields one to one.
 */
using DralaVan.Modules.TimeOff.Models;
using DralaVan.Shared.Interfaces;
using DralaVan.Shared.Models.TimeOff;

namespace DralaVan.Modules.TimeOff.Mapping;

public class TimeOffRequestForManagerMapper : IMapper<TimeOffRequestSummaryForManager, ManageTimeOffRequest>
{
    public TimeOffRequestForManagerMapper()
    {
    }

    public ManageTimeOffRequest Map(TimeOffRequestSummaryForManager from)
    {
        return new ManageTimeOffRequest
        {
            TimeOffRequestId = from.TimeOffRequestId,
            BenefitCode = from.BenefitCode,
            BenefitCodeFormatted = from.BenefitCode,
            ClientId = from.ClientId,
            BenefitId = from.BenefitId,
            StatusCode = from.StatusCode,
            CreateDate = from.CreateDate,
            FromDate = from.FromDate,
            ToDate = from.ToDate,
            TotalHours = from.TotalHours,
            EmployeeId = from.EmployeeId,
            FirstName = from.FirstName,
            LastName = from.LastName,
            MiddleName = from.MiddleName,
            TenureDate = from.TenureDate,
            BalanceHours = from.BalanceHours,
            StatusUpdateTime = from.StatusUpdateTime
        };
    }
}
