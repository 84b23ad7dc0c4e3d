/*
 * Holds the current user's profile as a single wrapped property.
 */
namespace DralaVan.Modules.OneOnOnes.Models;

public class CurrentUserType
{
    public UserProfileType CurrentUser { get; set; }
}
