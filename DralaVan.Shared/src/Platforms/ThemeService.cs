namespace DralaVan.Shared.Platforms
{
    /// <summary>The theme the device shows the app in.</summary>
    public static class ThemeService
    {
        public static bool DarkTheme => Application.Current?.RequestedTheme == AppTheme.Dark;
    }
}
