/*
 * Describes one time-off rule: its identifier, its name, an active flag, and its access,
 * probation, day and balance restriction settings, plus audit fields for creation and
 * modification.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace DralaVan.Shared.Models.TimeOff;

public class TimeOffRule
{
    [Required(ErrorMessage = $"{nameof(TimeOffRuleId)} is required.")]
    public Guid TimeOffRuleId { get; set; }
    [Required(ErrorMessage = $"{nameof(TimeOffRuleName)} is required.")]
    [StringLength(200, ErrorMessage = $"{nameof(TimeOffRuleName)} cannot be more then 200 characters")]
    public string TimeOffRuleName { get; set; }
    [Required(ErrorMessage = $"{nameof(IsActive)} is required.")]
    public bool IsActive { get; set; } = true;
    public Access AccessInfo { get; set; }
    /// <summary>
    /// This is nullable, so a missing plan count stays distinct from zero.
    /// </summary>
    public int? AssignedPlanCount { get; set; }
    public Probation Probation { get; set; }
    public RequestDayRestrictions RequestDayRestrictions { get; set; }
    public DayRestrictions DayRestrictions { get; set; }
    public BalanceRestrictions BalanceRestrictions { get; set; }
    public Guid CreatedBy { get; set; }
    public string CreatedByName { get; set; }
    public DateTime CreatedDate { get; set; }
    public Guid ModifiedBy { get; set; }
    public string ModifiedByName { get; set; }
    public DateTime ModifiedDate { get; set; }
    public string Action { get; set; }
    public string ETag { get; set; }
}
