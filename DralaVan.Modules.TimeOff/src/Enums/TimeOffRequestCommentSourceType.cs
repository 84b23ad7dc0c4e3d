/*
 * Says who wrote a comment; 0 is named Unknown, so the default value still has a name.
 */
namespace DralaVan.Modules.TimeOff.Enums;

public enum TimeOffRequestCommentSourceType
{
    Unknown = 0,
    Employee = 1,
    Reviewer = 2
}
