/*
 * Data shape for one awarded recognition: message text, links, award time, sender, badge,
 * recipients, like total, comments and flags about the current user.
 */
namespace DralaVan.Modules.Recognition.Models;

public class BadgeRecipientNode
{
    public int Pk { get; set; }
    public string Message { get; set; }
    public string ParsedMessage { get; set; }
    public string RecognitionUrl { get; set; }
    public string Url { get; set; }
    public DateTime AwardedDate { get; set; }
    public bool CanDelete { get; set; }
    /// <summary>
    /// Typed as the shared GenericProfile, which UserInfo derives from, so a UserInfo can be held
    /// here.
    /// </summary>
    public Shared.Models.Recognition.GenericProfile Recipient { get; set; }
    public Shared.Models.Recognition.Connection<UserProfileNode> UserRecipients { get; set; }
    public Shared.Models.Recognition.Connection<UserInfo> teamRecipients { get; set; }
    public UserInfo Sender { get; set; }
    public BadgeNode Badge { get; set; }
    /// <summary>
    /// Carries only a total count of likes, not the likers.
    /// </summary>
    public LikeConnection Likes { get; set; }
    public Shared.Models.Recognition.Connection<CommentNode> Comments { get; set; }
    public UserInfo CurrentUser { get; set; }
    public bool IsLikedByUser { get; set; }
    public bool Quiet { get; set; }
}
