using ApiServer;
using DralaVan.Droid.Listeners;
using DralaVan.Host;
using DralaVan.Modules.Chat.Droid.Implementations;
using DralaVan.Modules.Chat.ViewModels;
using DralaVan.Modules.Chat.Views;
using DralaVan.Shared.Enums;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Models;
using DralaVan.Shared.Models.Chat;
using DralaVan.Shared.Utilities;
using DralaVan.Tests.Start;
using Microsoft.Extensions.DependencyInjection;
using System.Reflection;

namespace DralaVan.Tests.Chat
{
    /// <summary>
    /// The chat client (Twilio) needs the device, so the conversations are put where its listeners
    /// put them (IChatDataHelper); contacts, names and channel changes come from the stand-in's chat service.
    /// </summary>
    public class ChatTests
    {
        private static Phone Phone => TestApp.Phone;
        private static RunningApiServer Server => TestApp.Server;

        /// <summary>Signed in with chat; the client holds a chat with Sam (two messages), a channel and an archived chat.</summary>
        private static void SignedInWithChats()
        {
            var appUtil = TestApp.SignedIn();
            Phone.RunOnUi(() =>
            {
                appUtil.AuthorizedAccess = new AuthorizedAccess { HasViewChatMessages = true };
                appUtil.CurrentChatUserId = "chat-5001";
                appUtil.ChatSdkRegistrationInitialized = false;
                appUtil.ChatData = new ChatDataModel();
                appUtil.ChatUsers = null;
                var data = Phone.Services.GetRequiredService<IChatDataHelper>();
                AddChannel(data, "CH1", null, new DateTime(2026, 12, 10, 9, 0, 0), false, "chat-5002");
                AddChannel(data, "CH2", "Warehouse", new DateTime(2026, 12, 11, 9, 0, 0), false, "chat-5002", "chat-5003");
                AddChannel(data, "CH3", null, new DateTime(2026, 12, 12, 9, 0, 0), true, "chat-5004");
                data.UpdateChannelMessages("CH1", new ObservableRangeCollection<Message>
                {
                    new Message { Sid = "IM5", Index = 5, SenderIdentity = "chat-5002", Body = "Hi Dana", TimeStamp = new DateTime(2026, 12, 10, 8, 0, 0) },
                    new Message { Sid = "IM6", Index = 6, SenderIdentity = "chat-5001", Body = "Hi Sam", TimeStamp = new DateTime(2026, 12, 10, 9, 0, 0) }
                }, false, true);
                return 0;
            });
        }

        private static void AddChannel(IChatDataHelper data, string sid, string name, DateTime lastActivity, bool archived, params string[] others)
        {
            data.AddOrUpdateChannel(new Channel { Sid = sid, Name = name, ChannelDisplayName = name, IsChannelChat = name != null, IsArchived = archived, LastActivityTimeStamp = lastActivity });
            var members = new ObservableRangeCollection<Member> { new Member { Identity = "chat-5001", Name = "...", IsCurrentUser = true } };
            members.AddRange(others.Select(o => new Member { Identity = o, Name = "..." }));
            data.UpdateChannelMembers(sid, members);
        }

        private static string Go(params string[] lines)
        {
            foreach (var line in lines)
            {
                var answer = Phone.Run(line);
                Assert.True(answer == "", line + ": " + answer + "\n" + Phone.Run("show"));
                Phone.Settle();
            }
            return Phone.Run("show");
        }

        private static T ViewModel<T>() => Phone.RunOnUi(() => (T)Phone.CurrentPage.BindingContext);

        private static RecordedRequest Sent(string method, string pathEnd) =>
            Server.Requests.LastOrDefault(r => r.Method == method && r.Path.EndsWith(pathEnd, StringComparison.OrdinalIgnoreCase));

        [Fact]
        public void ChatList_ShowsTheConversationsNewestFirstWithTheMembersNames()
        {
            SignedInWithChats();
            var screen = Go("goto ChatView");

            Assert.Equal(new[] { "CH2", "CH1" }, ViewModel<ChatViewModel>().Channels.Select(c => c.Sid));
            Assert.Contains("Warehouse", screen);
            Assert.Contains("Sam Worker", screen);
            Assert.DoesNotContain("Lee Helper", screen);
            Assert.Contains("chat-5002", Sent("POST", "/chat/contactsbychatuserids").Body);
            // the chat client is started with a token from the chat service
            Assert.NotNull(Sent("GET", "/paycorchat/v1/chat/token"));
        }

        [Fact]
        public void Conversation_ShowsTheMessagesWithADateRowAndTheLoadOlderRow()
        {
            SignedInWithChats();
            Go("goto ChatView", "tap Sam Worker");

            var vm = ViewModel<ConversationViewModel>();
            Assert.False(vm.FirsttimeChat);
            Assert.Equal("Sam Worker", vm.PageHeader);
            Assert.Equal(new[] { ChatTemplateType.LoadPrevious, ChatTemplateType.Break, ChatTemplateType.Incoming, ChatTemplateType.Outgoing },
                vm.Items.Select(i => i.TemplateType));
            Assert.Equal(("Hi Dana", "Sam Worker"), (vm.Items[2].Text, vm.Items[2].Author.Name));
        }

        [Fact]
        public void NewChat_WithSomeoneWithoutAChat_TheFirstMessageHasTheChatServiceCreateIt()
        {
            SignedInWithChats();
            var screen = Go("goto ChatView", "tap add", "tap Jordan Lee", "tap Next");

            var vm = ViewModel<ConversationViewModel>();
            Assert.True(vm.FirsttimeChat);
            Assert.Contains("Shift Lead", screen);
            Go("type Type a message Hello Jordan");
            Phone.RunOnUi(() => { vm.SendCommand.Execute(null); return 0; });
            Phone.Settle();

            Assert.Contains("\"members\":[\"chat-5003\"]", Sent("PUT", "/chat/create-channel").Body);
            // no chat client runs here, so the message is shown as not delivered
            var sent = vm.Items.Single();
            Assert.Equal(("Hello Jordan", "Not delivered"), (sent.Text, sent.SubText));
        }

        [Fact]
        public void NewChat_WithSomeoneAlreadyChattedWith_OpensThatConversation()
        {
            SignedInWithChats();
            Go("goto ChatView", "tap add", "tap Sam Worker", "tap Next");

            Assert.Equal("CH1", ViewModel<ConversationViewModel>().Channel.Sid);
        }

        [Fact]
        public void SearchingContacts_ShowsWhomTheChatServiceFinds()
        {
            SignedInWithChats();
            var screen = Go("goto ChatView", "tap add", "type Select a contact Sam");

            Assert.Equal("searchText=Sam", Sent("GET", "/chat/contacts/search").Query.TrimStart('?'));
            Assert.Equal(new[] { "Sam Worker" }, ViewModel<ChatContactsViewModel>().DisplayContacts.Select(c => c.Name));
            Assert.DoesNotContain("Jordan Lee", screen);
        }

        [Fact]
        public void ChoosingContacts_StopsAtTheGroupChatAndChannelSizes()
        {
            SignedInWithChats();
            Go("goto ChatView", "tap add");
            var vm = ViewModel<ChatContactsViewModel>();
            Phone.RunOnUi(() => { vm.SelectedChatContacts = new(Enumerable.Range(0, 9).Select(i => new ContactModel { Id = "x" + i })); return 0; });

            var screen = Go("tap Sam Worker");
            Assert.True(vm.IsGroupChatMaxCountMessageVisible);
            Assert.False(vm.ChatContacts.First(c => c.Id == "chat-5002").IsSelected);
            Assert.Contains("A group chat can have up to 10 people", screen);

            Phone.RunOnUi(() => { vm.IsNewChat = false; vm.IsNewChannel = true; vm.SelectedChatContacts = new(Enumerable.Range(0, 48).Select(i => new ContactModel { Id = "x" + i })); return 0; });
            Go("tap Sam Worker");
            Assert.True(vm.ChatContacts.First(c => c.Id == "chat-5002").IsSelected);
            Go("tap Jordan Lee");
            Assert.True(vm.IsChannelMaxCountMessageVisible);
            Assert.Equal(49, vm.SelectedChatContacts.Count);
        }

        [Fact]
        public void NewChannel_NeedsAName_ThenTheChatServiceCreatesItWithTheChosenMembers()
        {
            SignedInWithChats();
            var screen = Go("goto ChatView", "goto NewChannelView", "tap Next");
            Assert.Contains("Enter a name for the channel", screen);

            screen = Go("type Channel name Dock crew", "tap Next");
            Assert.Contains("New Channel", screen);
            Go("tap Sam Worker", "tap Jordan Lee", "tap Create");

            Assert.Equal("{\"friendlyName\":\"Dock crew\",\"members\":[\"chat-5002\",\"chat-5003\"]}", Sent("PUT", "/chat/create-channel").Body);
            Assert.IsType<ChatView>(Phone.CurrentPage);
        }

        [Fact]
        public void Members_ShowsTheOtherMembers_AndManagingThemUpdatesTheChannel()
        {
            SignedInWithChats();
            Go("goto ChatView", "tap Warehouse");
            var conversation = ViewModel<ConversationViewModel>();
            Phone.RunOnUi(() => { conversation.HeaderActionCommand.Execute(null); return 0; });
            Phone.Settle();

            var screen = Phone.Run("show");
            Assert.Contains("Shift Lead", screen);
            Assert.Equal("[\"chat-5002\",\"chat-5003\"]", Sent("POST", "/chat/contactsbychatuserids").Body);

            Go("tap Manage members", "tap Lee Helper", "tap Save");
            Assert.Equal("{\"channelSid\":\"CH2\",\"members\":[\"chat-5002\",\"chat-5003\",\"chat-5004\"]}", Sent("POST", "/chat/update-channel-members").Body);
        }

        [Fact]
        public void AMessageTheChatClientFailsToSend_IsShownAsNotDelivered()
        {
            SignedInWithChats();
            Go("goto ChatView", "tap Sam Worker");
            var vm = ViewModel<ConversationViewModel>();
            Phone.RunOnUi(() => { vm.Items.Add(new SimpleChatItem { TemplateType = ChatTemplateType.Outgoing, Text = "On my way" }); return 0; });

            Phone.RunOnUi(() => { new SendMessageCallbackListener("On my way", Phone.Services.GetRequiredService<ILogger>()).OnError(null); return 0; });

            Assert.True(vm.Items.Last().IsErrorText);
            Assert.False(vm.Items[3].IsErrorText);
        }

        [Fact]
        public void TheUnreadCountTheChatClientGives_IsTheChannelsUnreadCount_NotItsMessageCount()
        {
            SignedInWithChats();
            var helper = ActivatorUtilities.CreateInstance<TwilioChatHelper>(Phone.Services);
            typeof(TwilioChatHelper).GetField("_chatClient", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(helper, ChatClientStandIn.Holding("CH1", 3));
            var channel = Phone.Services.GetRequiredService<IAppUtil>().ChatData.Channels.First(c => c.Sid == "CH1");
            var total = channel.MessagesCount;

            Assert.Equal(3, Phone.RunOnUi(() => helper.GetUnreadMessagesCountAsync("CH1").Result));
            Assert.Equal((3, total), (channel.UnreadMessagesCount, channel.MessagesCount));
        }

        /// <summary>A chat client holding one conversation, which reports its unread count (and the conversation itself).</summary>
        public class ChatClientStandIn : DispatchProxy
        {
            private string _sid;
            private long _unread;
            private Twilio.Conversations.IConversation _conversation;

            public static Twilio.Conversations.IConversationsClient Holding(string sid, long unread)
            {
                var conversation = Create<Twilio.Conversations.IConversation, ChatClientStandIn>();
                (((ChatClientStandIn)(object)conversation)._sid, ((ChatClientStandIn)(object)conversation)._unread) = (sid, unread);
                var client = Create<Twilio.Conversations.IConversationsClient, ChatClientStandIn>();
                ((ChatClientStandIn)(object)client)._conversation = conversation;
                return client;
            }

            protected override object Invoke(MethodInfo method, object[] args) => method.Name switch
            {
                "get_MyConversations" => new List<Twilio.Conversations.IConversation> { _conversation },
                "get_Sid" => _sid,
                "GetUnreadMessagesCount" => Answer((Twilio.Conversations.ICallbackListener)args[0], new Java.Lang.Long(_unread)),
                _ => throw new NotSupportedException(method.Name)
            };

            private static object Answer(Twilio.Conversations.ICallbackListener listener, Java.Lang.Object result)
            {
                listener.OnSuccess(result);
                return null;
            }
        }

        [Fact]
        public void AChatPushNotification_LeadsToTheChatList()
        {
            var appUtil = TestApp.SignedIn();
            appUtil.MessageType = "twilio.channel.new_message";

            var feature = Phone.Services.GetRequiredService<IPushNotificationsHelper>().GetNotificationFeature();

            // the dashboard's deep link for AppFeature.Chat
            Assert.Equal(AppFeature.Chat, feature);
            Go("goto ChatView");
            Assert.IsType<ChatView>(Phone.CurrentPage);
        }
    }
}
