using Newtonsoft.Json;

namespace DralaVan.Shared.Models.CompanyEngagement
{
    public class Attachment
    {
        [JsonProperty("fileName")]
        public string FileName { get; set; }

        [JsonProperty("url")]
        public string Url { get; set; }
    }

    public class PostAttachment
    {
        [JsonProperty("id")]
        public Guid Id { get; set; }

        [JsonProperty("fileName")]
        public string FileName { get; set; }

        [JsonProperty("url")]
        public string Url { get; set; }

        [JsonProperty("contentType")]
        public string ContentType { get; set; }

        public string DownloadUrl { get; set; }

        public string FileStatus { get; set; }
    }

    /// <summary>
    /// The count of one reaction type on a post.
    /// </summary>
    public class Reactions
    {
        [JsonProperty("type")]
        public int Type { get; set; }

        [JsonProperty("count")]
        public int Count { get; set; }
    }

    /// <summary>
    /// The signed-in user's own reaction on a post.
    /// </summary>
    public class UserReaction
    {
        [JsonProperty("reactionTypeId")]
        public int ReactionTypeId { get; set; }
    }

    public class PostComment
    {
        [JsonProperty("id")]
        public Guid Id { get; set; }

        [JsonProperty("comment")]
        public string Comment { get; set; }

        [JsonProperty("createdByName")]
        public string CreatedByName { get; set; }

        [JsonProperty("createdDate")]
        public DateTime CreatedDate { get; set; }
    }

    /// <summary>
    /// What a post's permissions let the signed-in user do with it.
    /// </summary>
    public class Permissions
    {
        [JsonProperty("canEdit")]
        public bool CanEdit { get; set; }

        [JsonProperty("canDelete")]
        public bool CanDelete { get; set; }

        public bool canCreatePost { get; set; }

        public bool canCommentPost { get; set; }

        public bool canReactPost { get; set; }
    }

    public class CelebrationsPostAdditionalDetails
    {
        [JsonProperty("celebrationType")]
        public string CelebrationType { get; set; }

        [JsonProperty("employeeName")]
        public string EmployeeName { get; set; }
    }

    public class RecognitionPostAdditionalDetails
    {
        [JsonProperty("recognitionId")]
        public int RecognitionId { get; set; }

        [JsonProperty("badgeName")]
        public string BadgeName { get; set; }

        [JsonProperty("badgeUrl")]
        public string BadgeUrl { get; set; }

        [JsonProperty("awardedTo")]
        public RecognitionAwardedTo AwardedTo { get; set; }
    }

    /// <summary>The person a recognition post recognises (FeedPostDetails shows their photo).</summary>
    public class RecognitionAwardedTo
    {
        [JsonProperty("fullName")]
        public string FullName { get; set; }

        [JsonProperty("photoUrl")]
        public string PhotoUrl { get; set; }

        public bool IsPhotoUrlAvailable => !string.IsNullOrWhiteSpace(PhotoUrl);
    }
}
