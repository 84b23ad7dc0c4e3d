// Stand-in for Mopups: the app imports Mopups.Services only to close every open popup. No Mopups
// popup page is ever shown in the MAUI app, so closing all of them has nothing to close.
namespace Mopups.Services
{
    public interface IPopupNavigation
    {
        Task PopAllAsync(bool animate = true);
    }

    public class MopupService : IPopupNavigation
    {
        public static IPopupNavigation Instance { get; } = new MopupService();

        public Task PopAllAsync(bool animate = true) => Task.CompletedTask;
    }
}
