/*
 * UserInfo adapts a user's key, name and picture link to the shared GenericProfile methods;
 * UserProfileNode wraps one as a recipient with its own key.
 */
using DralaVan.Shared.Models.Recognition;

namespace DralaVan.Modules.Recognition.Models;

public class UserProfileNode
{
    public int Pk { get; set; }
    public UserInfo Recipient { get; set; }
}

public class UserInfo : GenericProfile
{
    public int Pk { get; set; }
    public string Name { get; set; }
    public string HrisId { get; set; }
    public bool IsAdmin { get; set; }
    public string ProfileImageUrl { get; set; }
    /// <summary>
    /// True when ProfileImageUrl is neither null nor empty.
    /// </summary>
    public bool HasProfilePicture { get { return isImagePresent(); } }

    public bool isImagePresent()
    {
        return !string.IsNullOrEmpty(ProfileImageUrl);
    }
    
    public override string GetName()
    {
        return Name;
    }

    public override string GetId()
    {
        // The integer key rendered as text, e.g. Pk 42 gives "42".
        return Pk.ToString();
    }

    public override string GetPicture()
    {
        return ProfileImageUrl;
    }

    public override string GetInfo()
    {
        return "";
    }
}
