using DralaVan.Shared.PlatformInterfaces.Services;

namespace DralaVan.MAUI.Services
{
    /// <summary>
    /// The app's IUserLocationService, registered by MauiProgram; no caller uses a member of it yet.
    /// </summary>
    public class UserLocationService : IUserLocationService
    {
    }
}
