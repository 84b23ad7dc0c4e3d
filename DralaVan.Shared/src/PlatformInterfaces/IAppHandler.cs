/*
 * Declares async checks of whether an app for a URI is installed, and launching it.
 */
using System.Threading.Tasks;

namespace DralaVan.Shared.PlatformInterfaces
{
    public interface IAppHandler
    {
        Task<bool> IsAppInstalled(string uri);
        Task<bool> LaunchApp(string uri);
    }
}
