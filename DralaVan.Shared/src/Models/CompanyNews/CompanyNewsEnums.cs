/*
 * Company news enums with explicit values; default(ArticleStatus) is Deleted and
 * default(TargetAudiences) is Everyone, since both map to 0.
 */
namespace DralaVan.Shared.Models.CompanyNews
{
    public enum ArticleStatus
    {
        Deleted = 0,
        Published = 1,
        Scheduled = 2,
        Expired = 3,
        Draft = 4
    }

    public enum TargetAudiences
    {
        Everyone = 0,
        Employees = 1,
    }
}
