/*
 * Declares two enums; the qualifier enum has no member for zero.
 */
using DralaVan.Modules.TimeSheet.Services;

namespace DralaVan.Modules.TimeSheet.Models;

public enum ChangeStatus
{
    None,
    Added,
    Modified,
    Deleted,
}

public enum PremiumPolicyRuleQualifierType
{
    Threshold = 1,
    Percentage = 2,
}
