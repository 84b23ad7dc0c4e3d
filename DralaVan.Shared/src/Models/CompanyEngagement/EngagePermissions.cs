/*
 * Carries a user's identity together with role flags and engagement flags. AdminPermissions grants
 * the create, comment and react rights in one call.
 */
namespace DralaVan.Shared.Models.CompanyEngagement;

public class EngagePermissions
{
    public string? FirstName { get; set; }

    public string? LastName { get; set; }

    public string? FullName { get; set; }

    public string? PhotoUrl { get; set; }

    public Guid UserId { get; set; }

    public Guid PersonId { get; set; }

    public bool IsManager { get; set; }

    public bool IsAdmin { get; set; }

    public bool IsModerator { get; set; }

    public bool CanCreatePost { get; set; }

    public bool CanCommentPost { get; set; }

    public bool CanCommentComNews { get; set; }

    public bool CanReactPost { get; set; }

    public bool CanReactComNews { get; set; }

    public bool HasViewEngagePrivilege { get; set; }

    public bool HasEditEngagePrivilege { get; set; }

    /// <summary>
    /// Sets only CanCreatePost, the two comment flags and the two react flags to true. IsAdmin,
    /// IsManager, IsModerator and the view and edit privileges keep their values, and nothing here
    /// resets a flag to false.
    /// </summary>
    public void AdminPermissions()
    {
        CanCommentPost = true;
        CanCreatePost = true;
        CanCommentComNews = true;
        CanReactPost = true;
        CanReactComNews = true;
    }
}
