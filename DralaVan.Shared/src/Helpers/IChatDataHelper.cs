/*
 * Declares updates to chat channel data. Each method is keyed by a channel sid string, except
 * AddOrUpdateChannel, which takes a whole Channel, and GetUserDisplayName, which reads a Member.
 */
using DralaVan.Shared.Models.Chat;

namespace DralaVan.Shared.Helpers
{
    public interface IChatDataHelper
    {
        public void AddOrUpdateChannel(Channel ch);

        /// <summary>
        /// The count is int?, so callers may pass null.
        /// </summary>
        public void UpdateChannelUnreadMessagesCount(string sid, int? count);

        public void UpdateChannelMembers(string sid, ObservableRangeCollection<Member> members);

        /// <summary>
        /// Adding or removing a single member takes an identity string, while UpdateChannelMembers
        /// takes a whole collection.
        /// </summary>
        public void RemoveChannelMember(string sid, string memberIdentity);

        public void AddChannelMember(string sid, string memberIdentity);

        public void UpdateChannelMessages(string sid, ObservableRangeCollection<Message> messages, bool refresh, bool loadConversation);

        public void UpdateChannelMessagesCount(string sid, int count);

        public void UpdateChannelMembersCount(string sid, int count);

        public void ResetUnreadMessageDisplay(string channelSid);

        public void UpdateUsersTyping(string channelSid, string identity, bool isAdd);

        public string GetUserDisplayName(Member member);

        public void RemoveChannel(string sidToRemove);
    }
}
