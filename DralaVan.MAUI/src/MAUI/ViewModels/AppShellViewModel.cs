using CommunityToolkit.Mvvm.Messaging;
using DralaVan.Modules.Auth.ViewModel;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Messages;
using DralaVan.Shared.Utilities;

namespace DralaVan.MAUI.ViewModels
{
    /// <summary>
    /// The shell's view model: which main tabs the signed-in user's features show (the tab flags
    /// are LandingScreenViewModel's), worked out again each time TabBarContentVisibilityMessage is
    /// sent (after sign-in, when schedule settings load, after a language change).
    /// </summary>
    public partial class AppShellViewModel : LandingScreenViewModel
    {
        private readonly IAppUtil _appUtil;
        private readonly ILogger _logger;

        public AppShellViewModel()
        {
            _appUtil = ResolveServiceHelper.GetService<IAppUtil>();
            _logger = ResolveServiceHelper.GetService<ILogger>();
            WeakReferenceMessenger.Default.Register<TabBarContentVisibilityMessage>(this, (r, m) => UpdateTabVisibility());
            UpdateTabVisibility();
        }

        /// <summary>
        /// Where the user was before switching to the assistant tab; kept in IAppUtil so the
        /// assistant can go back there.
        /// </summary>
        public ShellNavigationState PreviousShellContent
        {
            get => _appUtil?.PreviousShellContent;
            set { if (_appUtil != null) _appUtil.PreviousShellContent = value; }
        }

        public void TrackNavigateToAssistant()
        {
            _logger?.TrackEvent("Assistant - Navigate to Assistant tab");
        }

        private void UpdateTabVisibility()
        {
            var access = _appUtil?.AuthorizedAccess;
            IsScheduleVisible = _appUtil != null && access != null && _appUtil.HasScheduleFeature();
            IsChatVisible = _appUtil != null && access != null && _appUtil.HasChatFeature();
            IsEngageVisible = access?.HasViewEngageFeeds == true;
            IsAssistantVisible = access?.HasZallariaConversationalAssistant == true;
        }
    }
}
