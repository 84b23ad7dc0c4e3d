/*
 * Pairs the Reviews module's user profile and total-count types as public fields.
 */
using DralaVan.Modules.Reviews.Models;

namespace DralaVan.Modules.Recognition.Models;

public class RecognitionsSinceLastLoginType
{
    public UserProfileType currentUser;
    public TotalCountType recognitions;
}
