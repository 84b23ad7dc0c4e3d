using Microsoft.AppCenter;

namespace DralaVan.MAUI.Utilities
{
    /// <summary>
    /// App Center set-up that must come before the app is built; App starts App Center with the
    /// keys from the settings.
    /// </summary>
    public static class AppCenterHelper
    {
        public static void InitAppCenter()
        {
            AppCenter.LogLevel = LogLevel.Verbose;
        }
    }
}
