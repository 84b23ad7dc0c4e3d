/*
 * Wraps a Twilio Conversations client for the Android app: creating it, registering the device's
 * Firebase token with it, passing push payloads to it and running conversation operations. The
 * constructor registers a local broadcast receiver for the FCM_MESSAGE action and forwards each
 * message's data to the current client, or logs when there is none. CreateClient starts
 * asynchronous creation through a ChatClientCallbackListener, and SetChatClient stores a client
 * and registers the token with it. Most conversation methods find the conversation by Sid in
 * MyConversations, store it in CurrentChannel and pass results to callback listeners.
 */
using Android.Content;
using Android.Gms.Extensions;
using AndroidX.LocalBroadcastManager.Content;
using Firebase;
using Firebase.Messaging;
using DralaVan.Droid.Listeners;
using DralaVan.Helpers;
using DralaVan.Shared.Config;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.PlatformInterfaces;
using DralaVan.Shared.Utilities;
using System;
using System.Linq;
using System.Threading.Tasks;
using Twilio.Conversations;

namespace DralaVan.Droid.Helpers
{
    public class TwilioChatHelper : ITwilioChatHelper
    {
        #region FcmMessageBroadcastReceiver

        /// <summary>
        /// Relays local broadcasts to the FcmMessage delegate, reading the Firebase RemoteMessage
        /// from the parcelable "message" extra.
        /// </summary>
        public class FcmMessageBroadcastReceiver : BroadcastReceiver
        {
            public delegate void FcmMessageEventHandler(object sender, FcmMessageEventArgs e);

            /// <summary>
            /// This is a public delegate field rather than an event, so any holder can add handlers
            /// with +=. OnFcmMessage raises nothing when no handler is attached.
            /// </summary>
            public FcmMessageEventHandler FcmMessage;

            protected virtual void OnFcmMessage(FcmMessageEventArgs e)
            {
                FcmMessage?.Invoke(this, e);
            }

            public override void OnReceive(Context context, Intent intent)
            {
                var message = (RemoteMessage)intent.GetParcelableExtra("message");
                OnFcmMessage(new FcmMessageEventArgs(message));
            }

            public class FcmMessageEventArgs : EventArgs
            {
                public FcmMessageEventArgs(RemoteMessage remoteMessage)
                {
                    RemoteMessage = remoteMessage;
                }

                public RemoteMessage RemoteMessage { get; }
            }
        }

        #endregion FcmMessageBroadcastReceiver

        #region Private Members

        private readonly ILogger _logger;
        private readonly IChatTokenHelper _chatTokenHelper;
        private readonly IChatDataHelper _chatDataHelper;
        private readonly IAppUtil _appUtil;
        private readonly IAppSettings _appSettings;

        /// <summary>
        /// Firebase device token. It stays null until SetChatClient fetches one or SetDeviceToken
        /// supplies one.
        /// </summary>
        private string _deviceToken;
        private IConversationsClient _chatClient;
        private FcmMessageBroadcastReceiver _fcmMessageBroadcastReceiver;

        #endregion Private Members

        #region Channel Members

        /// <summary>
        /// Each conversation method overwrites this with the conversation it last looked up.
        /// </summary>
        public IConversation CurrentChannel;

        #endregion Channel Members

        #region Constructor

        public TwilioChatHelper(
            IChatDataHelper chatDataHelper,
            IChatTokenHelper chatTokenHelper,
            IAppUtil appUtil,
            IAppSettings appSettings,
            ILogger logger)
        {
            _chatDataHelper = chatDataHelper;
            _chatTokenHelper = chatTokenHelper;
            _appUtil = appUtil;
            _appSettings = appSettings;
            _logger = logger;

            _fcmMessageBroadcastReceiver = new FcmMessageBroadcastReceiver
            {
            };

            // The receiver is registered with the application context's LocalBroadcastManager, so
            // only in-process broadcasts with this exact action reach it.
            LocalBroadcastManager
            .GetInstance(global::Android.App.Application.Context)
            .RegisterReceiver(_fcmMessageBroadcastReceiver, new IntentFilter("com.zallaria.BrideLor.FCM_MESSAGE"));

            _fcmMessageBroadcastReceiver.FcmMessage += (sender, e) =>
            {
                // A push that arrives before a client exists, or while CreateClient is replacing
                // one, is only logged and is not replayed later.
                if (_chatClient != null)
                {
                    var notification = new NotificationPayload(e.RemoteMessage.Data);

                    _chatClient.HandleNotification(notification);
                }
                else
                {
                    _logger.LogToConsole("ChatClient, There is no Twilio Chat client to process message from intent");
                }
            };
        }

        #endregion Constructor

        #region Chat Client Methods

        /// <summary>
        /// Runs as async void, so callers cannot await it, and every exception is caught and
        /// reported here. The token is fetched from Firebase only when none is cached, and
        /// registration happens only when both the client and the token are non-null.
        /// </summary>
        public async void SetChatClient(IConversationsClient chatClient)
        {
            try
            {
                _chatClient = chatClient;

                if (_deviceToken == null)
                {
                    // AsAsync turns the Java task returned by GetToken into an awaitable; its
                    // result is then cast to string.
                    var token = await FirebaseMessaging.Instance.GetToken().AsAsync<Java.Lang.Object>();
                    _deviceToken = (string)token;
                }

                if (_chatClient != null && _deviceToken != null)
                {
                    await _chatClient.RegisterFCMTokenAsync(new ConversationsClientFCMToken(_deviceToken));
                }
            }
            catch (TwilioException tex)
            {
                _logger.ReportException(tex);
            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
            }
        }

        public void CreateClient(string chatToken)
        {
            // Clearing the old client first means pushes that arrive while the new client is being
            // built are logged rather than handed to the client being replaced.
            _chatClient = null;

            IConversationsClient.SetLogLevel(ConversationsClientLogLevel.Silent);
            var builder = IConversationsClient.ClientProperties.NewBuilder();
            builder.SetCommandTimeout(10000);
            IConversationsClientProperties props = builder.CreateProperties();

            // Create returns nothing here. The new client is delivered to
            // ChatClientCallbackListener, which receives this helper and its dependencies.
            IConversationsClient.Create(global::Android.App.Application.Context, chatToken, props, new ChatClientCallbackListener(this, _appSettings, _appUtil, _chatDataHelper, _chatTokenHelper, _logger));
        }

        public void SubscribeToClientEvents(IConversationsClient client)
        {
        }

        public void SubscribeToChannelEvents(IConversation channel)
        {
        }

        #endregion Chat Client Methods

        #region Chat API Methods

        /// <summary>
        /// Handles token changes after startup. A null token is stored but not registered with the
        /// client.
        /// </summary>
        public async Task SetDeviceToken(object token)
        {
            try
            {
                _deviceToken = (string)token;

                if (_chatClient != null && _deviceToken != null)
                {
                    await _chatClient.RegisterFCMTokenAsync(new ConversationsClientFCMToken(_deviceToken));
                }
            }
            catch (TwilioException tex)
            {
                _logger.ReportException(tex);
            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
            }
        }

        public object GetDeviceToken()
        {
            return _deviceToken;
        }

        public void CreateChannel(string friendlyName)
        {
            // Needs a client from CreateClient. The outcome goes to CreateChannelCallbackListener,
            // which only receives the logger.
            _chatClient.CreateConversation(friendlyName, new CreateChannelCallbackListener(_logger));
        }

        public void SendMessage(string messagetext, string channelSid, bool isFirstTimeChat = false)
        {
            // A first-time chat fetches the conversation by Sid and passes the text and this
            // helper to GetNewChannelCallbackListener. Otherwise the conversation must already be
            // in MyConversations, or First throws.
            if (isFirstTimeChat)
            {
                _chatClient.GetConversation(channelSid, new GetNewChannelCallbackListener(channelSid, messagetext, this, _logger));
            }
            else
            {
                CurrentChannel = _chatClient.MyConversations.First(c => c.Sid == channelSid);
                var sendMessageOption = IMessage.Options().WithBody(messagetext);
                CurrentChannel.SendMessage(sendMessageOption, new SendMessageCallbackListener(messagetext, _logger));
            }
        }

        public async Task<bool> GetAllMessages(string channelSid)
        {
            // Fetches run as pages of 50, counting down from MessagesCount. With 120 messages the
            // index goes 120, 70, 20, and the loop stops there. When the count is 0, nothing is
            // requested.
            await Task.Run(() =>
            {
                var count = 50;
                _appUtil.ConversationLoaded = false;

                // The starting count comes from the matching entry in _appUtil.ChatData.Channels,
                // not from the Twilio conversation itself.
                for (var i = _appUtil.ChatData.Channels.First(c => c.Sid == channelSid).MessagesCount; i > 0; i = i - count)
                {
                    var index = i > 0 ? i : i + count;
                    GetMessagesBeforeIndex(channelSid, count, index);
                }

                // Set once every page request has been issued. The pages themselves arrive later
                // through MessagesCallbackListener.
                _appUtil.ConversationLoaded = true;
            });

            return _appUtil.ConversationLoaded;
        }

        public void GetLastMessages(string channelSid, int count)
        {
            CurrentChannel = _chatClient.MyConversations.First(c => c.Sid == channelSid);
            // The newest count messages go to a MessagesCallbackListener that also receives the
            // chat data helper.
            CurrentChannel.GetLastMessages(count, new MessagesCallbackListener(CurrentChannel, false, _chatDataHelper, _logger, true));
        }

        public void GetMessagesBeforeIndex(string channelSid, int count, int index)
        {
            CurrentChannel = _chatClient.MyConversations.First(c => c.Sid == channelSid);
            // Requests one page. GetAllMessages calls this once per page, and each call gets its
            // own listener.
            CurrentChannel.GetMessagesBefore(index, count, new MessagesCallbackListener(CurrentChannel, false, _chatDataHelper, _logger, true));
        }

        public void MarkAllMessagesAsRead(string channelSid)
        {
            if (!string.IsNullOrWhiteSpace(channelSid))
            {
                // FirstOrDefault keeps an unknown Sid from throwing, unlike the other lookups in
                // this class.
                CurrentChannel = _chatClient.MyConversations.FirstOrDefault(c => c.Sid == channelSid);

                // When the conversation is not yet in the local list, it is only fetched and not
                // awaited, so nothing is marked read on this call.
                if (CurrentChannel != null)
                {
                    CurrentChannel.SetAllMessagesRead(new SetAllMessagesConsumedCallbackListener(channelSid, _chatDataHelper, _logger));
                }
                else
                {
                    // Caching the channel for this scenario : https://www.twilio.com/docs/chat/android/caching-conventions#entity-cache-caveat
                    _chatClient.GetConversationAsync(channelSid);
                }
            }
        }

        public void SendTypingIndicator(string channelSid)
        {
            // First throws when the Sid is not among MyConversations. Typing tells the
            // conversation that this user is typing.
            CurrentChannel = _chatClient.MyConversations.First(c => c.Sid == channelSid);
            CurrentChannel.Typing();
        }

        public string GetClientId(IConversation channel)
        {
            try
            {
                // A missing "clientId" key makes GetString throw, and any failure here returns
                // null.
                var clientId = channel.Attributes.JSONObject.GetString("clientId");

                return clientId;
            }
            catch (Exception)
            {
                return null;
            }
        }

        public bool GetArchiveStatus(IConversation channel)
        {
            try
            {
                // A missing or non-boolean "archived" value ends in the catch, so an absent flag
                // counts as not archived.
                var archived = channel.Attributes.JSONObject.GetBoolean("archived");

                return archived;
            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion Chat API Methods
    }
}
