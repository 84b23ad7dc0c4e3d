/*
 * Declares a platform prompt asking the user to rate the app.
 */
namespace DralaVan.Shared.PlatformInterfaces
{
    public interface IRateThisApp
    {
        void ShowRateThisApp();
    }
}
