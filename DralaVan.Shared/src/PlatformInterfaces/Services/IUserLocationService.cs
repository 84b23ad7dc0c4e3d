namespace DralaVan.Shared.PlatformInterfaces.Services
{
    /// <summary>
    /// The device's user-location service that MauiProgram registers (UserLocationService); no
    /// caller uses a member of it yet.
    /// </summary>
    public interface IUserLocationService
    {
    }
}
