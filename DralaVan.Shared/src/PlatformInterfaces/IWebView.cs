/*
 * Declares a platform view that loads the given URL.
 */
namespace DralaVan.Shared.PlatformInterfaces
{
    public interface IWebView
    {
        void LoadWebView(string url);
    }
}
