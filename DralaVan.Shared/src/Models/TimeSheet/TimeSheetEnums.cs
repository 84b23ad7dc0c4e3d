/*
 * Time sheet enums; ChangeStatus defaults to None at 0, while PremiumPolicyRuleQualifierType
 * starts at 1, leaving 0 unnamed.
 */
namespace DralaVan.Shared.Models.TimeSheet
{
    public enum ChangeStatus
    {
        None = 0,
        Added = 1,
        Modified = 2,
        Deleted = 3,
    }

    public enum PremiumPolicyRuleQualifierType
    {
        Threshold = 1,
        Percentage = 2,
    }
}
