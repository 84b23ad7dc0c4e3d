/*
 * Declares a pull-to-refresh target that reports whether it is refreshing and can be told to stop.
 */
namespace DralaVan.Shared.Interfaces
{
    public interface IPullToRefreshHandler
    {
        bool IsCurrentlyRefreshing { get; }
        void EndPullToRefresh();
    }
}
