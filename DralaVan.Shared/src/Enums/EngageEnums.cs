/*
 * Engage feed enums with explicit values. CelebrationType and EngageReactionTypes start at 1, so
 * their default value 0 names no member.
 */
namespace DralaVan.Shared.Enums
{
    public enum CelebrationType
    {
        Birthday = 1,
        Anniversary = 2,
    }
    
    public enum EngagePostTypes
    {
        General = 1,
        CompanyNews = 2,
        Recognition = 3,
        WorkAnniversary = 4,
        Birthday = 5,
        Group = 6,
        Celebrations = 99
    }

    public enum EngageReactionTypes
    {
        Like = 1,
        Love = 2,
        Celebrate = 3,
        Angry = 4,
        Sad = 5,
    }
}
