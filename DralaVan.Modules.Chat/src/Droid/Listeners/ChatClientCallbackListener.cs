/*
 * Receives the outcome of creating a Twilio Conversations client and turns it into shared app
 * state. On failure it logs the error and broadcasts its message through the default
 * WeakReferenceMessenger. On success it records the signed-in user, hands the client to
 * TwilioChatHelper, attaches a ConversationsClientListener built from the same dependencies, then
 * broadcasts ChatLoadedSuccessfully.
 */
using CommunityToolkit.Mvvm.Messaging;
using DralaVan.Modules.Chat.Droid.Implementations;
using DralaVan.Shared.Config;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Messages;
using DralaVan.Shared.Models.Chat;
using DralaVan.Shared.Utilities;
using Twilio.Conversations;
using Com.Twilio.Util;
using Exception = System.Exception;

namespace DralaVan.Droid.Listeners;

public class ChatClientCallbackListener : CallbackListener<IConversationsClient>
{
    private readonly TwilioChatHelper _twilioChatHelper;
    private readonly ILogger _logger;
    private readonly IAppUtil _appUtil;
    private readonly IAppSettings _appSettings;
    private readonly IChatDataHelper _chatDataHelper;
    private readonly IChatTokenHelper _chatTokenHelper;

    public ChatClientCallbackListener(TwilioChatHelper twilioChatHelper, IAppSettings appSettings, IAppUtil appUtil, IChatDataHelper chatDataHelper,
        IChatTokenHelper chatTokenHelper, ILogger logger)
    {
        _twilioChatHelper = twilioChatHelper;
        _appSettings = appSettings;
        _appUtil = appUtil;
        _logger = logger;
        _chatDataHelper = chatDataHelper;
        _chatTokenHelper = chatTokenHelper;
    }
    public override void OnError(ErrorInfo errorInfo)
    {
        _logger.ReportError($"ChatClientCallbackListener {errorInfo}");
        WeakReferenceMessenger.Default.Send(new ChatListviewErrorMessage(errorInfo.Message));
    }

    public override void OnSuccess(IConversationsClient result)
    {
        try
        {
            // Registration is no longer in progress once a client exists, and the setting records
            // that the SDK registered.
            _appUtil.ChatSdkRegistrationInitialized = false;
            _appSettings.ChatSdkRegistered = true;
            // Shared collections are created only when null, so data already held is kept.
            _appUtil.ChatData ??= new ChatDataModel();
            _appUtil.CurrentChatUserId = result.MyUser.Identity;

            _appUtil.ChatUsers ??= new Dictionary<string, Member>();
            // Adding only when absent avoids the exception Dictionary.Add throws on a duplicate
            // key; an existing entry for this identity stays unchanged.
            if (!_appUtil.ChatUsers.TryGetValue(result.MyUser.Identity, out _))
            {
                _appUtil.ChatUsers.Add(result.MyUser.Identity, new Member { Sid = "", Identity = result.MyUser.Identity, Name = result.MyUser.FriendlyName, IsCurrentUser = true, HasAllUserDetails = true });
            }

            _twilioChatHelper.SetChatClient(result);
            result.AddListener(new ConversationsClientListener(result, _twilioChatHelper, _appSettings, _appUtil, _chatDataHelper, _chatTokenHelper, _logger));

            // Sent only after the client is stored and its listener attached.
            WeakReferenceMessenger.Default.Send(new ChatLoadedSuccessfully(string.Empty));
        }
        catch (Exception e)
        {
            // Failures are only logged: no success message goes out, and state set before the
            // failing step keeps its new values.
            _logger.ReportException(e);
        }
    }
}
