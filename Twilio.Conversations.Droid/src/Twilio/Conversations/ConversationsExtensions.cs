using System.Collections.Generic;
using System.Threading.Tasks;
using Android.Runtime;

namespace Twilio.Conversations
{
    /// <summary>
    /// Task-based forms of the SDK's listener calls, built on AsyncCallbackListener and
    /// AsyncStatusListener: each starts the Java call and completes when its listener does.
    /// </summary>
    public static class ConversationsExtensions
    {
        public static Task RegisterFCMTokenAsync(this IConversationsClient client, IConversationsClient.FCMToken token)
        {
            var listener = new AsyncStatusListener();
            client.RegisterFCMToken(token, listener);
            return listener.Task;
        }

        public static Task<IConversation> GetConversationAsync(this IConversationsClient client, string conversationSidOrUniqueName)
        {
            var listener = new AsyncCallbackListener<IConversation>();
            client.GetConversation(conversationSidOrUniqueName, listener);
            return listener.GetResultAsync();
        }

        public static Task<IMessage> BuildAndSendAsync(this IConversation.IMessageBuilder builder)
        {
            var listener = new AsyncCallbackListener<IMessage>();
            builder.BuildAndSend(listener);
            return listener.GetResultAsync();
        }

        public static async Task<IList<IMessage>> GetLastMessagesAsync(this IConversation conversation, int count)
        {
            var listener = new AsyncCallbackListener<Java.Util.IList>();
            conversation.GetLastMessages(count, listener);
            return (await listener.GetResultAsync()).ToEnumerable<IMessage>().ToList();
        }

        public static async Task<IList<IMessage>> GetMessagesBeforeAsync(this IConversation conversation, long index, int count)
        {
            var listener = new AsyncCallbackListener<Java.Util.IList>();
            conversation.GetMessagesBefore(index, count, listener);
            return (await listener.GetResultAsync()).ToEnumerable<IMessage>().ToList();
        }

        public static async Task<long> SetAllMessagesReadAsync(this IConversation conversation)
        {
            var listener = new AsyncCallbackListener<Java.Lang.Long>();
            conversation.SetAllMessagesRead(listener);
            return (long)await listener.GetResultAsync();
        }

        public static async Task<long> GetMessagesCountAsync(this IConversation conversation)
        {
            var listener = new AsyncCallbackListener<Java.Lang.Long>();
            conversation.GetMessagesCount(listener);
            return (long)await listener.GetResultAsync();
        }

        public static async Task<long> GetUnreadMessagesCountAsync(this IConversation conversation)
        {
            var listener = new AsyncCallbackListener<Java.Lang.Long>();
            conversation.GetUnreadMessagesCount(listener);
            return (long)await listener.GetResultAsync();
        }

        /// <summary>
        /// The items of a Java list as T (a null list gives no items).
        /// </summary>
        public static IEnumerable<T> ToEnumerable<T>(this Java.Util.IList list) where T : class, IJavaObject
        {
            if (list == null)
                yield break;
            for (int i = 0; i < list.Size(); i++)
                yield return list.Get(i).JavaCast<T>();
        }
    }
}
