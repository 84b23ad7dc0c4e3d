/*
 * Declares a platform switch for status bar translucency.
 */
namespace DralaVan.Shared.PlatformInterfaces
{
    public interface IStatusBar
    {
        void StatusBarTranslucent(bool translucent);
    }
}
