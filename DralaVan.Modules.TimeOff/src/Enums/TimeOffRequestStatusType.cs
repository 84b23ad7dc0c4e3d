/*
 * Request statuses; Display Order puts Canceled (4) before Removed (5) in sorted lists, and
 * Forwarded and AutoDeleted carry no order.
 */
using System.ComponentModel.DataAnnotations;
namespace DralaVan.Modules.TimeOff.Enums;

public enum TimeOffRequestStatusType
{
    [Display(Order = 1)]
    Pending = 1,
    [Display(Order = 2)]
    Approved = 2,
    [Display(Order = 3)]
    Denied = 3,
    [Display(Order = 5)]
    Removed = 4,
    [Display(Order = 4)]
    Canceled = 5,
    Forwarded = 6,
    AutoDeleted = 7
}
