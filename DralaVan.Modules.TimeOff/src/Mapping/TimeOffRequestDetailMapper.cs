/*
 * Builds the TimeOffRequestDetails view from the accrual-side detail. It copies the header fields,
 * turns balances into double and rebuilds the day and comment arrays through two private helpers.
 * Overlaps and Schedules start as empty lists and NewHours starts at 0; this mapper fills none of
 * them.
 */
using DralaVan.Modules.TimeOff.Models;
using DralaVan.Shared.Interfaces;

namespace DralaVan.Modules.TimeOff.Mapping;

public class TimeOffRequestDetailMapper : IMapper<TimeOffRequestDetailForAccruals, TimeOffRequestDetails>
{
    public TimeOffRequestDetailMapper()
    {
    }

    public TimeOffRequestDetails Map(TimeOffRequestDetailForAccruals from)
    {
        return new TimeOffRequestDetails
        {
            EmployeeName = from.EmployeeName,
            TotalHours = from.TotalHours,
            AvailableBalance = (double?)from.AvailableBalance,
            AvailableHours = (double)from.AvailableHours!,
            BenefitCode = from.BenefitCode,
            BenefitId = from.BenefitId,
            NewHours = 0,
            Days = MapTimeOffDays(from.Days).Result,
            Comments = MapTimeOffComments(from.Comments).Result,
            Status = from.Status,
            StatusUpdateDate = from.StatusUpdateDate,
            StatusUpdatedByUserName = from.StatusUpdatedByUserName,
            Overlaps = new List<OverlappingTimeOffDetails>(),
            Schedules = new List<ScheduleModel>()
        };
    }

    /// <summary>
    /// Copies each day in input order; empty input gives an empty array, and null input throws when
    /// the foreach starts.
    /// </summary>
    private async Task<TimeOffDay[]> MapTimeOffDays(IEnumerable<TimeOffRequestDayDetail> timeOffRequestDayDetails)
    {
        var timeOffDays = new List<TimeOffDay>();
        foreach (var timeOffRequestDayDetail in timeOffRequestDayDetails)
        {
            var timeOffDay = new TimeOffDay
            {
                Date = timeOffRequestDayDetail.Date,
                StartTime = timeOffRequestDayDetail.StartTime,
                EndTime = timeOffRequestDayDetail.EndTime,
                Hours = timeOffRequestDayDetail.Hours,
                IsPartial = timeOffRequestDayDetail.IsPartial
            };

            timeOffDays.Add(timeOffDay);
        }

        // Awaiting a completed task never yields, so the whole method runs synchronously on the
        // caller's thread.
        await Task.CompletedTask;

        return timeOffDays.ToArray();
    }

    /// <summary>
    /// Copies each comment in input order, moving Timestamp into the TimeStamp field; empty input
    /// gives an empty array.
    /// </summary>
    private async Task<TimeOffComment[]> MapTimeOffComments(IEnumerable<TimeOffRequestCommentDetail> timeOffRequestCommentDetails)
    {
        var timeOffComments = new List<TimeOffComment>();

        foreach (var timeOffRequestCommentDetail in timeOffRequestCommentDetails)
        {
            var timeOffComment = new TimeOffComment
            {
                Source = timeOffRequestCommentDetail.Source,
                Comment = timeOffRequestCommentDetail.Comment,
                TimeStamp = timeOffRequestCommentDetail.Timestamp,
                TimeOffRequestCommentId = timeOffRequestCommentDetail.TimeOffRequestCommentId
            };

            timeOffComments.Add(timeOffComment);
        }

        await Task.CompletedTask;

        return timeOffComments.ToArray();
    }

}
