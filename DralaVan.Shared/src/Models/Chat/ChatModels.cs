using CommunityToolkit.Mvvm.ComponentModel;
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

    public partial class ContactModel : ObservableObject
    {
        private string _photoUrl;

        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("jobTitle")]
        public string JobTitle { get; set; }

        [JsonProperty("photoUrl")]
        public string PhotoUrl
        {
            get => _photoUrl;
            set { _photoUrl = value; IsPhotoUrlAvailable = !string.IsNullOrEmpty(value); }
        }

        /// <summary>False when there is no photo or it failed to load: the initials show instead.</summary>
        [ObservableProperty] private bool _isPhotoUrlAvailable;

        [ObservableProperty] private bool _isSelected;

        public string FirstName => Name?.Split(' ', StringSplitOptions.RemoveEmptyEntries).FirstOrDefault();

        /// <summary>First letters of the first and last words of the name ("Ann Lee" -> "AL").</summary>
        public string NameInitials
        {
            get
            {
                var words = Name?.Split(' ', StringSplitOptions.RemoveEmptyEntries) ?? Array.Empty<string>();
                return words.Length == 0 ? string.Empty : words.Length == 1 ? words[0][..1].ToUpper() : $"{words[0][0]}{words[^1][0]}".ToUpper();
            }
        }

        public Color NameInitialsColor => Application.Current != null && Application.Current.Resources.TryGetValue("info-default", out var color) ? color as Color : null;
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
