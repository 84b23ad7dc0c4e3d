/*
 * Edit-screen state for a request: the new typed status and comment, client, employee and comment
 * ids, the days, and nullable balance figures.
 */
using DralaVan.Modules.TimeOff.Enums;
using System;
using System.Collections.Generic;

namespace DralaVan.Modules.TimeOff.Models;

public class UpdateTimeOffRequestViewModel
{
    public Guid TimeOffRequestId { get; set; }

    /// <summary>
    /// Typed here, whereas UpdateTimeOffRequest holds an int and UpdateTimeOffRequestModel a
    /// string; converting between them uses the enum's numeric values 1 to 7.
    /// </summary>
    public TimeOffRequestStatusType Status { get; set; }

    public string Comment { get; set; }

    public int ClientId { get; set; }

    public long EmployeeId { get; set; }

    public string BenefitCode { get; set; }

    public Guid? TimeOffRequestCommentId { get; set; }

    //using for calculation of start/ending balance when editing
    public IEnumerable<TimeOffRequestDayForAccruals> Days { get; set; }

    public decimal? AvailableBalance { get; set; }

    public decimal? ForecastedBalance { get; set; }

    public decimal? StartingBalance { get; set; }

    public decimal? AccruedYTD { get; set; }

    public decimal? UsedYTD { get; set; }

    public decimal? ExpiredYTD { get; set; }

    public decimal? Scheduled { get; set; }

    public string EarningCode { get; set; }

    /// <summary>
    /// Origins are plain ints; RequestFrom names only the value 4.
    /// </summary>
    public int CreatedFrom { get; set; }

    public int UpdatedFrom { get; set; }
}
