/*
 * Turns an employee-side summary into TimeOffRequestsModel, converting the request id to a string
 * and keeping the server's preformatted text.
 */
using DralaVan.Modules.TimeOff.Models;
using DralaVan.Shared.Interfaces;

namespace DralaVan.Modules.TimeOff.Mapping;

public class TimeOffRequestSummaryForEmployeeMapper : IMapper<TimeOffRequestSummaryForEmployee, TimeOffRequestsModel>
{
    public TimeOffRequestSummaryForEmployeeMapper()
    {
    }

    public TimeOffRequestsModel Map(TimeOffRequestSummaryForEmployee from)
    {
        return new TimeOffRequestsModel
        {
            TimeOffRequestId = from.TimeOffRequestId.ToString(),
            BenefitCode = from.BenefitCode,
            BenefitId = from.BenefitId,
            StatusCode = from.StatusCode,
            CreateDate = from.CreateDate,
            FromDate = from.FromDate,
            ToDate = from.ToDate,
            TotalHours = from.TotalHours,
            StatusUpdateTime = from.StatusUpdateTime,
            StatusUpdateBy = new TimeOffRequestUpdatedBy
            {
                FirstName = from.StatusUpdateByUser.FirstName,
                LastName = from.StatusUpdateByUser.LastName,
                MiddleName = from.StatusUpdateByUser.MiddleName
            },
            DateRangeFormatted = from.DateRangeFormatted,
            HoursFormatted = from.HoursFormatted,
            StatusFormatted = from.StatusFormatted
        };
    }
}
