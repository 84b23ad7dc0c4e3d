/*
 * Exposes view-model state to the view as null-safe pass-through properties, reading through
 * ViewModel and its TimeCardPayPeriodDetails, with alerts and history taken from the previous pay
 * period and dates and missed punches from the current one. Each getter yields null, false or zero
 * when any link in its chain is missing. Each setter writes back only when its target object
 * exists and otherwise drops the value. Commands are forwarded from ViewModel unchanged, so they
 * are null until a view model is present.
 */
using System.Collections.Generic;
using System.Windows.Input;
using CommunityToolkit.Mvvm.Input;
using DralaVan.Modules.ManageEmployees.ViewModels;
using DralaVan.Shared.Models.TimeCard;

namespace DralaVan.Modules.ManageEmployees.Views;

public partial class ManageEmployeeTimeCard
{
    #region Critical Exceptions

    /// <summary>
    /// The lifted comparison null &gt; 0 evaluates to false, so a missing view model, details or
    /// previous period reads as no critical exceptions.
    /// </summary>
    bool HasCriticalExceptions => this.ViewModel?.TimeCardPayPeriodDetails?.PreviousPayPeriod?.NumberOfCriticalExceptions > 0;

    #endregion

    #region Time Card Employee Name

    /// <summary>
    /// Writes are dropped without notice while EmployeeInfo is null, so a later read still returns
    /// null rather than the assigned name.
    /// </summary>
    string FirstName
    {
        get => ViewModel?.EmployeeInfo?.FirstName;
        set
        {
            if (ViewModel?.EmployeeInfo != null)
                ViewModel.EmployeeInfo.FirstName = value;
        }
    }

    #endregion

    #region Pending Time Off Requests

    /// <summary>
    /// Counts pending requests on the previous pay period, not the current one; a null count
    /// compares as false.
    /// </summary>
    bool _hasPendingTimeOffRequests => ViewModel?.TimeCardPayPeriodDetails?.PreviousPayPeriod?.NumberOfTimeOffRequests > 0;
    string _displayStringForPendingTimeOffRequests
    {
        get =>ViewModel?.PTOErrorCalloutText;
        set
        {
            if (ViewModel != null)
                ViewModel.PTOErrorCalloutText = value;
        }
    }
    /// <summary>
    /// Returns null rather than an empty list when any link is missing, so bindings or callers must
    /// tolerate null.
    /// </summary>
    List<TimeOffRequestSummary> _requestsForPendingTimeOffRequests => ViewModel?.TimeCardPayPeriodDetails?.PreviousPayPeriod?.TimeOffRequestSummaryForEmployee;

    #endregion

    #region Pending Time Off Requests (Desktop)

    /// <summary>
    /// Computes the same condition from the same count as the mobile flag above, so the two always
    /// agree.
    /// </summary>
    bool Desktop_HasPendingTimeOffRequests => ViewModel?.TimeCardPayPeriodDetails?.PreviousPayPeriod?.NumberOfTimeOffRequests > 0;

    #endregion

    #region Submit

    ICommand SubmitTimeCardCommand => ViewModel?.SubmitTimeCardCommand;

    #endregion

    #region Time Card Approval Text and Visibility

    /// <summary>
    /// Comparing with true turns the nullable result into a plain bool, so missing approval data
    /// reads as hidden.
    /// </summary>
    bool IsApprovalVisbile
    {
        get => this.ViewModel?.TimeCardApprovalPostDetailsData?.IsFormattedApprovedStringVisibile == true;
        set
        {
            if (this.ViewModel?.TimeCardApprovalPostDetailsData != null)
                this.ViewModel.TimeCardApprovalPostDetailsData.IsFormattedApprovedStringVisibile = value;
        }
    }
    string ApprovalText
    {
        get => this.ViewModel?.TimeCardApprovalPostDetailsData?.FormattedApprovalText;
        set
        {
            if (this.ViewModel?.TimeCardApprovalPostDetailsData != null)
                this.ViewModel.TimeCardApprovalPostDetailsData.FormattedApprovalText = value;
        }
    }

    #endregion

    #region Time Card Approval History and Visibility

    /// <summary>
    /// Both this property and the desktop one below read and write the same TimeCardApprovalHistory
    /// list, so assigning through either changes what the other returns.
    /// </summary>
    List<TimeCardApprovalData> _timeCardApprovalHistory
    {
        get => this.ViewModel?.TimeCardPayPeriodDetails?.PreviousPayPeriod?.TimeCardApprovalHistory;
        set
        {
            if (this.ViewModel?.TimeCardPayPeriodDetails?.PreviousPayPeriod != null)
                this.ViewModel.TimeCardPayPeriodDetails.PreviousPayPeriod.TimeCardApprovalHistory = value;
        }
    }
    List<TimeCardApprovalData> _timeCardApprovalHistory_Desktop
    {
        get => this.ViewModel?.TimeCardPayPeriodDetails?.PreviousPayPeriod?.TimeCardApprovalHistory;
        set
        {
            if (this.ViewModel?.TimeCardPayPeriodDetails?.PreviousPayPeriod != null)
                this.ViewModel.TimeCardPayPeriodDetails.PreviousPayPeriod.TimeCardApprovalHistory = value;
        }
    }

    #endregion

    #region View Time Card

    ICommand ViewTimeCardCommand => ViewModel?.ViewTimeCardCommand;

    #endregion

    #region Bulk Punching

    /// <summary>
    /// The bulk punch command and its flag come from separate view-model members, so the flag can
    /// be set independently of the command.
    /// </summary>
    ICommand BulkPunchCommand => ViewModel?.CreateBulkPunchCommand;
    bool _hasCreateBulkPunch
    {
        get => this.ViewModel?.HasCreateBulkPunch == true;
        set
        {
            if (this.ViewModel != null)
                this.ViewModel.HasCreateBulkPunch = value;
        }
    }

    #endregion

    #region AddHours

    ICommand AddHoursCommand => ViewModel?.AddHoursCommand;
    bool _hasAddHours
    {
        get => this.ViewModel?.HasAddHours == true;
        set
        {
            if (this.ViewModel != null)
                this.ViewModel.HasAddHours = value;
        }
    }

    #endregion

    #region AddPayItem

    /// <summary>
    /// Unlike the other forwarded commands, this keeps the typed IAsyncRelayCommand&lt;object&gt;
    /// interface, so callers can use its async members.
    /// </summary>
    private IAsyncRelayCommand<object> AddPayItemCommand => this.ViewModel?.AddPayItemCommand;
    private bool HasAddPayItem
    {
        get => this.ViewModel?.HasAddPayItem == true;
        set
        {
            if (this.ViewModel != null)
                this.ViewModel.HasAddPayItem = value;
        }
    }

    #endregion

    #region Time Card Dates

    string _formattedStartEndDate => ViewModel?.TimeCardPayPeriodDetails?.CurrentPayPeriod?.FormattedStartEndDate;

    #endregion

    #region Missed Punches

    /// <summary>
    /// The ?? 0 makes missing data read as zero missed punches, while MissedPunchesDisplay on the
    /// next line stays null in the same case.
    /// </summary>
    int NumberOfMissedPunches => ViewModel?.TimeCardPayPeriodDetails?.CurrentPayPeriod?.NumberOfMissedPunches ?? 0;
    string MissedPunchesDisplay => ViewModel?.TimeCardPayPeriodDetails?.CurrentPayPeriod?.MissedPunchesDisplay;
    ICommand ToggleChevron => ViewModel?.ToggleChevron;

    #endregion
}
