/*
 * Reaction kinds a user can attach to posts, numbered one to five.
 */
namespace DralaVan.Modules.CompanyEngagement.Enums;
public enum EmojiType
{
    Like = 1,
    Love = 2,
    Celebrate = 3,
    Angry = 4,
    Sad = 5
}
