using Newtonsoft.Json;

namespace DralaVan.Shared.Models.Chat
{
    /// <summary>
    /// A chat conversation as the chat SDK reports it, with its members and loaded messages.
    /// </summary>
    public class Channel
    {
        public string Sid { get; set; }
        public string Name { get; set; }
        public string ChannelDisplayName { get; set; }
        public string ClientId { get; set; }
        public string CreatedBy { get; set; }
        public string Type { get; set; }
        public bool IsArchived { get; set; }
        public bool IsChannelChat { get; set; }
        public DateTime LastActivityTimeStamp { get; set; }
        public string PhotoUrl { get; set; }
        public int? UnreadMessagesCount { get; set; }
        public int MessagesCount { get; set; }
        public int MembersCount { get; set; }
        public ObservableRangeCollection<Member> Members { get; set; } = new();
        public ObservableRangeCollection<Message> Messages { get; set; } = new();
        public List<string> UsersTyping { get; set; } = new();
    }

    public class Member
    {
        public string Sid { get; set; }
        public string Identity { get; set; }
        public string Name { get; set; }
        public bool IsCurrentUser { get; set; }
        public bool HasAllUserDetails { get; set; }
    }

    public class Message
    {
        public string Sid { get; set; }
        public string Body { get; set; }
        public int Index { get; set; }
        public string SenderIdentity { get; set; }
        public DateTime TimeStamp { get; set; }
    }

    public class ChatDataModel
    {
        public ObservableRangeCollection<Channel> Channels { get; set; } = new();
    }

    public class ContactModel
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("jobTitle")]
        public string JobTitle { get; set; }

        [JsonProperty("photoUrl")]
        public string PhotoUrl { get; set; }

        public bool IsSelected { get; set; }
    }

    public class CreateChannelModel
    {
        [JsonProperty("friendlyName")]
        public string FriendlyName { get; set; }

        [JsonProperty("members")]
        public List<string> Members { get; set; }
    }

    public class RenameChannelModel
    {
        [JsonProperty("channelSid")]
        public string ChannelSid { get; set; }

        [JsonProperty("friendlyName")]
        public string FriendlyName { get; set; }
    }

    public class UpdateChannelMembersModel
    {
        [JsonProperty("channelSid")]
        public string ChannelSid { get; set; }

        [JsonProperty("members")]
        public List<string> Members { get; set; }
    }

    public class PaginatedResult<T>
    {
        [JsonProperty("items")]
        public List<T> Items { get; set; }

        [JsonProperty("totalCount")]
        public int TotalCount { get; set; }
    }

    /// <summary>
    /// The chat push notification that opened the app.
    /// </summary>
    public class TwilioNotificationModel
    {
        public string ChannelSid { get; set; }
        public string MessageSid { get; set; }
        public string Author { get; set; }
    }
}
