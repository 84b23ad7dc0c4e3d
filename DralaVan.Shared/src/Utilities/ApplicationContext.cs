using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.PlatformInterfaces;

namespace DralaVan.Shared.Utilities
{
    /// <summary>
    /// Start-up of the signed-in session's services: the chat SDK client when the user has chat.
    /// </summary>
    public class ApplicationContext : IAppContext
    {
        private readonly IAppUtil _appUtil;
        private readonly IChatTokenHelper _chatTokenHelper;
        private readonly ILogger _logger;
        private readonly ITwilioChatHelper _twilioChatHelper;

        public ApplicationContext(IAppUtil appUtil, IChatTokenHelper chatTokenHelper, ILogger logger, IServiceProvider services)
        {
            _appUtil = appUtil;
            _chatTokenHelper = chatTokenHelper;
            _logger = logger;
            // The chat SDK binding exists on the device only; without it chat starts nothing.
            _twilioChatHelper = services.GetService(typeof(ITwilioChatHelper)) as ITwilioChatHelper;
        }

        public async Task InitializeAppContext()
        {
            if (_appUtil.HasChatFeature())
                await InitializeChatContext(false);
        }

        /// <summary>
        /// Creates the chat SDK client with a fresh token; runs once per session unless asked on demand.
        /// </summary>
        public async Task InitializeChatContext(bool InitializeOnDemand)
        {
            try
            {
                if (_appUtil.ChatSdkRegistrationInitialized && !InitializeOnDemand)
                    return;
                if (_twilioChatHelper == null)
                    return;

                var token = await _chatTokenHelper.GetChatTokenAsync(_appUtil.CurrentUserId);
                if (string.IsNullOrEmpty(token))
                    return;

                _twilioChatHelper.CreateClient(token);
                _appUtil.ChatSdkRegistrationInitialized = true;
            }
            catch (Exception e)
            {
                _logger.ReportException(e);
            }
        }
    }
}
