/*
 * Per-feed permission flags; these numbers are reused as permission ids.
 */
namespace DralaVan.Modules.CompanyEngagement.Enums;
public enum UserPermissionsType
{
    canCreatePost = 1,
    canCommentPost = 2,
    canCommentComNews = 3,
    canReactPost = 4,
    canReactComNews = 5
}
