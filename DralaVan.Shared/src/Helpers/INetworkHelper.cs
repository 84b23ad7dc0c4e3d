/*
 * Declares a synchronous connectivity check, an asynchronous permission check, and subscribe and
 * unsubscribe calls for connectivity changes that take no arguments.
 */
using System.Threading.Tasks;

namespace DralaVan.Shared.Helpers
{
    public interface INetworkHelper
    {
        bool IsConnected();

        Task<bool> HasNetworkPermissions();

        void SubscribeConnectivityChanged();

        void UnsubscribeConnectivityChanged();
    }
}
