using DralaVan.Shared.Models.Chat;
using DralaVan.Shared.Utilities;

namespace DralaVan.Shared.Helpers
{
    /// <summary>
    /// Keeps the chat SDK's channels, members and messages in IAppUtil.ChatData as the SDK reports
    /// them, and the total unread count in IAppUtil.UnreadChatMessagesCount.
    /// </summary>
    public class ChatDataHelper : IChatDataHelper
    {
        private readonly IAppUtil _appUtil;

        public ChatDataHelper(IAppUtil appUtil)
        {
            _appUtil = appUtil;
        }

        private ObservableRangeCollection<Channel> Channels => (_appUtil.ChatData ??= new ChatDataModel()).Channels ??= new();

        private Channel Find(string sid) => Channels.FirstOrDefault(c => c.Sid == sid);

        private void UpdateUnreadTotal() => _appUtil.UnreadChatMessagesCount = Channels.Sum(c => c.UnreadMessagesCount ?? 0);

        public void AddOrUpdateChannel(Channel ch)
        {
            var existing = Find(ch.Sid);
            if (existing == null)
            {
                Channels.Add(ch);
            }
            else
            {
                ch.Members = ch.Members?.Count > 0 ? ch.Members : existing.Members;
                ch.Messages = ch.Messages?.Count > 0 ? ch.Messages : existing.Messages;
                ch.UnreadMessagesCount ??= existing.UnreadMessagesCount;
                Channels[Channels.IndexOf(existing)] = ch;
            }
            _appUtil.HasChannels = true;
            _appUtil.ShouldUpdateChatList = true;
            UpdateUnreadTotal();
        }

        public void UpdateChannelUnreadMessagesCount(string sid, int? count)
        {
            var channel = Find(sid);
            if (channel == null) return;
            channel.UnreadMessagesCount = count;
            UpdateUnreadTotal();
        }

        public void UpdateChannelMembers(string sid, ObservableRangeCollection<Member> members)
        {
            var channel = Find(sid);
            if (channel == null) return;
            channel.Members = members;
            channel.MembersCount = members?.Count ?? 0;
            _appUtil.ChatUsers ??= new();
            foreach (var member in members ?? new())
                if (member.Identity != null && !_appUtil.ChatUsers.ContainsKey(member.Identity))
                    _appUtil.ChatUsers[member.Identity] = member;
        }

        public void RemoveChannelMember(string sid, string memberIdentity)
        {
            var channel = Find(sid);
            var member = channel?.Members?.FirstOrDefault(m => m.Identity == memberIdentity);
            if (member == null) return;
            channel.Members.Remove(member);
            channel.MembersCount = channel.Members.Count;
        }

        public void AddChannelMember(string sid, string memberIdentity)
        {
            var channel = Find(sid);
            if (channel == null || channel.Members.Any(m => m.Identity == memberIdentity)) return;
            Member known = null;
            _appUtil.ChatUsers?.TryGetValue(memberIdentity, out known);
            channel.Members.Add(known ?? new Member { Identity = memberIdentity, IsCurrentUser = memberIdentity == _appUtil.CurrentChatUserId });
            channel.MembersCount = channel.Members.Count;
        }

        /// <summary>
        /// Merges the messages into the channel (a message already held, by Sid, is not added
        /// twice), ordered by Index. refresh asks the chat list to update; loadConversation marks
        /// the open conversation as loaded.
        /// </summary>
        public void UpdateChannelMessages(string sid, ObservableRangeCollection<Message> messages, bool refresh, bool loadConversation)
        {
            var channel = Find(sid);
            if (channel == null) return;
            var known = channel.Messages.Select(m => m.Sid).ToHashSet();
            var merged = channel.Messages.Concat(messages.Where(m => !known.Contains(m.Sid))).OrderBy(m => m.Index).ToList();
            channel.Messages.ReplaceRange(merged);
            var last = merged.LastOrDefault();
            if (last != null && last.TimeStamp > channel.LastActivityTimeStamp)
                channel.LastActivityTimeStamp = last.TimeStamp;
            if (refresh)
                _appUtil.ShouldUpdateChatList = true;
            if (loadConversation)
                _appUtil.ConversationLoaded = true;
        }

        public void UpdateChannelMessagesCount(string sid, int count)
        {
            var channel = Find(sid);
            if (channel != null) channel.MessagesCount = count;
        }

        public void UpdateChannelMembersCount(string sid, int count)
        {
            var channel = Find(sid);
            if (channel != null) channel.MembersCount = count;
        }

        public void ResetUnreadMessageDisplay(string channelSid)
        {
            _appUtil.ResetUnreadMessageCountOnChannelId = channelSid;
            _appUtil.ResetUnreadMessagesOnChannel = true;
            UpdateChannelUnreadMessagesCount(channelSid, 0);
        }

        public void UpdateUsersTyping(string channelSid, string identity, bool isAdd)
        {
            var channel = Find(channelSid);
            if (channel == null) return;
            channel.UsersTyping ??= new();
            if (isAdd && !channel.UsersTyping.Contains(identity))
                channel.UsersTyping.Add(identity);
            else if (!isAdd)
                channel.UsersTyping.Remove(identity);
        }

        /// <summary>The member's name, else the name known for the identity, else the identity.</summary>
        public string GetUserDisplayName(Member member)
        {
            if (member == null) return string.Empty;
            if (!string.IsNullOrEmpty(member.Name)) return member.Name;
            if (member.Identity != null && _appUtil.ChatUsers != null && _appUtil.ChatUsers.TryGetValue(member.Identity, out var known) && !string.IsNullOrEmpty(known.Name))
                return known.Name;
            return member.Identity;
        }

        public void RemoveChannel(string sidToRemove)
        {
            var channel = Find(sidToRemove);
            if (channel == null) return;
            Channels.Remove(channel);
            _appUtil.HasChannels = Channels.Count > 0;
            _appUtil.ShouldUpdateChatList = true;
            UpdateUnreadTotal();
        }
    }
}
