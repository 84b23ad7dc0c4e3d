/*
 * Comment on a recognition, with its time kept as text.
 */
namespace DralaVan.Modules.Recognition.Models;

public class CommentNode
{
    public string Pk { get; set; }
    public string Timestamp { get; set; }
    /// <summary>
    /// Parsed on every read, so a null or malformed Timestamp throws here.
    /// </summary>
    public DateTime CreatedOn => DateTime.Parse(Timestamp);
    public string Content { get; set; }
    public UserInfo Commenter { get; set; }
    public BadgeRecipientNode Recognition { get; set; }
}
