namespace DralaVan.Shared.Settings
{
    /// <summary>
    /// The device's safe-area insets that pages pad their bottom bars with.
    /// </summary>
    public interface IGeneralSettings
    {
        double? BottomSafeArea { get; }
        Thickness? SafeArea { get; }
    }
}
