/*
 * Declares a platform chat helper: create a client from a token, get and set the device token,
 * create channels, and read, send and mark messages per channel sid. Message reads come in two
 * styles: void calls for the last count messages or count messages before an index, and async
 * calls that return them as an ObservableRangeCollection of the chat Message model.
 */
using System.Threading.Tasks;
using DralaVan.Shared.Models.Chat;
using Message = DralaVan.Shared.Models.Chat.Message;

namespace DralaVan.Shared.PlatformInterfaces
{
    public interface ITwilioChatHelper
    {
        void CreateClient(string chatToken);
        Task SetDeviceToken(object token);
        object GetDeviceToken();
        void CreateChannel(string friendlyName);
        void SendTypingIndicator(string channelSid);
        void MarkAllMessagesAsRead(string channelSid);
        Task<bool> GetAllMessages(string channelSid);
        void GetLastMessages(string channelSid, int count);
        void GetMessagesBeforeIndex(string channelSid, int count, int index);
        Task<ObservableRangeCollection<Message>> GetLastMessagesAsync(string channelSid, int count);
        Task<ObservableRangeCollection<Message>> GetMessagesBeforeIndexAsync(string channelSid, int count, int index);
        Task MarkAllMessagesAsReadAsync(string channelSid, int count);
        Task<bool> SendMessageAsync(string messagetext, string channelSid, bool isFirstTimeChat = false);
        Task<int> GetMessagesCountAsync(string channelSid);
        Task<int> GetUnreadMessagesCountAsync(string channelSid);
        Task<int> GetAllUnreadMessagesCountAsync();
    }
}
