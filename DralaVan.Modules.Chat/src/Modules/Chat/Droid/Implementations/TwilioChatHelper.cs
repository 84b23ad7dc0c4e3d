using CommunityToolkit.Maui;
using CommunityToolkit.Mvvm.Messaging;
using DralaVan.Droid.Listeners;
using DralaVan.Modules.Chat.Droid.Helpers;
using DralaVan.Shared.Config;
using DralaVan.Shared.Enums;
using DralaVan.Shared.Extensions;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Messages;
using DralaVan.Shared.Models.Chat;
using DralaVan.Shared.PlatformInterfaces;
using DralaVan.Shared.Utilities;
using Com.Twilio.Util;
using Firebase.Messaging;
using Twilio.Conversations;
using Android.App;
using Android.Gms.Extensions;
using Java.Interop;
using Java.Lang;
using Exception = System.Exception;
using NotificationPayload = Twilio.Conversations.NotificationPayload;
using IntentFilter = Android.Content.IntentFilter;
using Build = Android.OS.Build;
using BuildVersionCodes = Android.OS.BuildVersionCodes;
using ReceiverFlags = Android.Content.ReceiverFlags;

namespace DralaVan.Modules.Chat.Droid.Implementations
{
    public class TwilioChatHelper : ITwilioChatHelper
    {
        private readonly ILogger _logger;
        private readonly IChatTokenHelper _chatTokenHelper;
        private readonly IChatDataHelper _chatDataHelper;
        private readonly IAppUtil _appUtil;
        private readonly IAppSettings _appSettings;
        private string _deviceToken;
        private IConversationsClient _chatClient;
        public IConversation CurrentChannel;
        private FcmMessageBroadcastReceiver _fcmMessageBroadcastReceiver;

        public TwilioChatHelper(IChatDataHelper chatDataHelper, IChatTokenHelper chatTokenHelper, IAppUtil appUtil, IAppSettings appSettings, ILogger logger)
        {
            _chatDataHelper = chatDataHelper;
            _chatTokenHelper = chatTokenHelper;
            _appUtil = appUtil;
            _appSettings = appSettings;
            _logger = logger;
            _fcmMessageBroadcastReceiver = new FcmMessageBroadcastReceiver();
            var filter = new IntentFilter("com.zallaria.BrideLor.FCM_MESSAGE");
            // SecurityException occurs and app crushes after remote notification coming, only for Android 12/31+ (S+)
            // https://stackoverflow.com/questions/59818348/broadcastreceive-in-api-26-xamarin-monodroid-audiodevicecallback-throws
            if (Build.VERSION.SdkInt >= BuildVersionCodes.S)
            {
                Android.App.Application.Context.RegisterReceiver(_fcmMessageBroadcastReceiver, filter,ReceiverFlags.NotExported);
            }
            else
            {
                Android.App.Application.Context.RegisterReceiver(_fcmMessageBroadcastReceiver, filter);
            }
            _fcmMessageBroadcastReceiver.FcmMessage += (object sender, FcmMessageBroadcastReceiver.FcmMessageEventArgs e) =>
            {
                if (_chatClient != null)
                {
                    NotificationPayload notificationPayload = new NotificationPayload(e.RemoteMessage.Data);
                    _chatClient.HandleNotification(notificationPayload);
                }
                else
                {
                    _logger.LogToConsole("ChatClient, There is no Twilio Chat client to process message from intent");
                }
            };
        }

        public async void SetChatClient(IConversationsClient chatClient)
        {
            try
            {
                _chatClient = chatClient;
                if (_deviceToken == null)
                {
                    var result = await FirebaseMessaging.Instance.GetToken().AsAsync<Java.Lang.Object>();
                    _deviceToken = (string)result;
                }
                if (_chatClient != null && _deviceToken != null)
                    await _chatClient.RegisterFCMTokenAsync(new IConversationsClient.FCMToken(_deviceToken));

                _appUtil.UnreadChatMessagesCount = await GetAllUnreadMessagesCountAsync();
                BadgeCounterHelper.SetCount(_appUtil.UnreadChatMessagesCount > 0 ? _appUtil.UnreadChatMessagesCount > 99 ? "99+" : $"{_appUtil.UnreadChatMessagesCount}" : null);
                WeakReferenceMessenger.Default.Send(new ChatLoadedSuccessfully(string.Empty));
            }
            catch (TwilioException exception)
            {
                _logger.ReportException(exception);
            }
            catch (Exception exception)
            {
                _logger.ReportException(exception);
            }
        }

        public void CreateClient(string chatToken)
        {
            try
            {
                _chatClient = null;
                IConversationsClient.SetLogLevel(IConversationsClient.LogLevel.Silent);
                var builder = IConversationsClient.IProperties.NewBuilder();
                builder.SetCommandTimeout(10000);
                var props = builder.CreateProperties();
                IConversationsClient.Create(Android.App.Application.Context, chatToken, props,
                    new ChatClientCallbackListener(this, _appSettings, _appUtil, _chatDataHelper, _chatTokenHelper, _logger));
            }
            catch (Exception exception)
            {
                _logger.ReportException(exception);
            }
        }

        public void SubscribeToClientEvents(IConversationsClient client)
        {

        }

        public void SubscribeToChannelEvents(IConversation channel)
        {

        }

        public async Task SetDeviceToken(object token)
        {
            try
            {
                _deviceToken = (string)token;
                if (_chatClient != null && _deviceToken != null)
                    await _chatClient.RegisterFCMTokenAsync(new IConversationsClient.FCMToken(_deviceToken));
            }
            catch (TwilioException exception)
            {
                _logger.ReportException(exception);
            }
            catch (Exception exception)
            {
                _logger.ReportException(exception);
            }
        }

        public object GetDeviceToken()
        {
            return _deviceToken;
        }

        public void CreateChannel(string friendlyName)
        {
            _chatClient.CreateConversation(friendlyName, new CreateChannelCallbackListener(_logger));
        }

        public async Task<bool> SendMessageAsync(string messagetext, string channelSid, bool isFirstTimeChat = false)
        {
            try
            {
                CurrentChannel = _chatClient.MyConversations.First(c => c.Sid == channelSid);
                await CurrentChannel.PrepareMessage().SetBody(messagetext).BuildAndSendAsync();
                return true;
            }
            catch (Exception exception)
            {
                _logger.ReportException(exception);
                return false;
            }
        }

        public async Task<bool> GetAllMessages(string channelSid)
        {
            await Task.Run(() =>
            {
                int count = 50;
                _appUtil.ConversationLoaded = false;

                for (int i = (int)_appUtil.ChatData.Channels.First(c => c.Sid == channelSid).MessagesCount; i > 0; i -= count)
                {
                    int index = i > 0 ? i : i + count;
                    GetMessagesBeforeIndex(channelSid, count, index);
                }
                _appUtil.ConversationLoaded = true;
            });
            return _appUtil.ConversationLoaded;
        }

        public void GetLastMessages(string channelSid, int count)
        {
            CurrentChannel = _chatClient?.MyConversations.First(c => c.Sid == channelSid);
            CurrentChannel.GetLastMessages(count, new MessagesCallbackListener(CurrentChannel, false, _chatDataHelper, _logger, true));
        }

        public void GetMessagesBeforeIndex(string channelSid, int count, int index)
        {
            CurrentChannel = _chatClient.MyConversations.First(c => c.Sid == channelSid);
            CurrentChannel.GetMessagesBefore(index, count, new MessagesCallbackListener(CurrentChannel, false, _chatDataHelper, _logger, true));
        }

        public void MarkAllMessagesAsRead(string channelSid)
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(channelSid))
                {
                    CurrentChannel = _chatClient?.MyConversations.First(c => c.Sid == channelSid);
                    if (CurrentChannel != null)
                        CurrentChannel.SetAllMessagesRead(new SetAllMessagesConsumedCallbackListener(channelSid, _chatDataHelper, _logger));
                    else
                        _chatClient?.GetConversationAsync(channelSid);
                }
            }
            catch (Exception exception)
            {
                _logger.ReportException(exception);
            }
            
        }

        public void SendTypingIndicator(string channelSid)
        {
            CurrentChannel = _chatClient?.MyConversations.First(c => c.Sid == channelSid);
            CurrentChannel.Typing();
        }

        public string GetClientId(IConversation channel)
        {
            try
            {
                return channel.Attributes.JSONObject.GetString("clientId");
            }
            catch (Exception e)
            {
                return null;
            }
        }

        public bool GetArchiveStatus(IConversation channel)
        {
            try
            {
                return channel.Attributes.JSONObject.GetBoolean("archived");
            }
            catch (Exception e)
            {
                return false;
            }
        }

        public string GetCreatedBy(IConversation channel)
        {
            try
            {
                return channel.Attributes.JSONObject.GetString("createdBy");
            }
            catch (Exception e)
            {
                return null;
            }
        }

        public async Task<ObservableRangeCollection<Message>> GetLastMessagesAsync(string channelSid, int count)
        {
            CurrentChannel = _chatClient?.MyConversations.First(c => c.Sid == channelSid);
            var messages = await CurrentChannel.GetLastMessagesAsync(count);
            var result = new ObservableRangeCollection<Message>();

            foreach (var msg in messages)
            {
                result.Add(new Message
                {
                    Sid = msg.Sid,
                    Index = (int)msg.MessageIndex,
                    SenderIdentity = msg.Participant?.Identity,
                    Body = msg.Body,
                    TimeStamp = Convert.ToDateTime(msg.DateCreated),
                });
            }

            return result;
        }
        
        public async Task<ObservableRangeCollection<Message>> GetMessagesBeforeIndexAsync(string channelSid, int count, int index)
        {
            CurrentChannel = _chatClient?.MyConversations.First(c => c.Sid == channelSid);
            var messages = await CurrentChannel.GetMessagesBeforeAsync(index, count);
            var result = new ObservableRangeCollection<Message>();

            foreach (var msg in messages)
            {
                result.Add(new Message
                {
                    Sid = msg.Sid,
                    Index = (int)msg.MessageIndex,
                    SenderIdentity = msg.Participant?.Identity,
                    Body = msg.Body,
                    TimeStamp = Convert.ToDateTime(msg.DateCreated),
                });
            }

            return result;
        }

        public async Task MarkAllMessagesAsReadAsync(string channelSid, int count)
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(channelSid))
                {
                    CurrentChannel = _chatClient?.MyConversations.First(c => c.Sid == channelSid);
                    if (CurrentChannel != null)
                    {
                        await CurrentChannel.SetAllMessagesReadAsync();
                        _chatDataHelper.ResetUnreadMessageDisplay(channelSid);
                    }
                    else
                        await _chatClient?.GetConversationAsync(channelSid);
                }
            }
            catch (Exception exception)
            {
                _logger.ReportException(exception);
            }
        }
        
        public async Task<int> GetMessagesCountAsync(string channelSid)
        {
            var channel = _chatClient?.MyConversations.First(c => c.Sid == channelSid);
            var count = (int)await channel.GetMessagesCountAsync();
            _chatDataHelper.UpdateChannelMessagesCount(channelSid, count);
            return count;
        }

        public async Task<int> GetUnreadMessagesCountAsync(string channelSid)
        {
            var channel = _chatClient?.MyConversations.First(c => c.Sid == channelSid);
            var count = (int)await channel.GetUnreadMessagesCountAsync();
            _chatDataHelper.UpdateChannelUnreadMessagesCount(channelSid, count);
            return count;
        }

        public async Task<int> GetAllUnreadMessagesCountAsync()
        {
            int unreadMessageCount = 0;
            List<IConversation> channels = new List<IConversation>();
            var conversations = _chatClient.MyConversations.ToList();

            if (conversations.Any())
            {
                var multiPartyConverstaions = conversations.Where(c => c.ParticipantsList.Count >= 2).ToList();

                foreach (var channel in multiPartyConverstaions)
                {
                    if (channel.ParticipantsList != null && channel.ParticipantsList.Any() &&
                        channel.ParticipantsList.FirstOrDefault(p => p.Identity == _appUtil.CurrentChatUserId) != null)
                    {
                        channels.Add(channel);
                    }
                }

                if (channels.Any())
                {
                    foreach(var channel in channels)
                    {
                        unreadMessageCount += (int)await channel.GetUnreadMessagesCountAsync();
                    }
                }
            }

            _appUtil.UnreadChatMessagesCount = unreadMessageCount;
            return unreadMessageCount;
        }
    }
}
