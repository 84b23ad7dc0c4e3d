/*
 * One recognition record read with System.Text.Json, together with badge, like and comment fields
 * that have no JsonPropertyName. Getters derive a badge number from the badge path, a relative
 * date label and a quoted message.
 */
using System;
using System.Linq;
using System.Text.Json.Serialization;
using DralaVan.Shared.Helpers;

namespace DralaVan.Shared.Models.Recognition
{
    public class RecognitionModel
    {
        private string _message;

        [JsonPropertyName("url")]
        public string Url { get; set; }

        [JsonPropertyName("id")]
        public int Id { get; set; }

        [JsonPropertyName("badge")]
        public string Badge { get; set; }
        /// <summary>
        /// Takes the second-to-last '/' segment: ".../badges/42/" splits to [..., "42", ""], so
        /// reversed element 1 is "42". Badge must end with the number and a slash, and a null Badge
        /// or a non-numeric segment throws.
        /// </summary>
        public int BadgeId => Convert.ToInt32(Badge.Split('/').Reverse().ElementAt(1));

        public string BadgeImageUrl { get; set; }
        public string BadgeName { get; set; }

        [JsonPropertyName("creator")]
        public GenericProfile Creator { get; set; }

        [JsonPropertyName("recipient")]
        public GenericProfile Recipient { get; set; }

        [JsonPropertyName("created")]
        public DateTime Created { get; set; }
        public string DateDisplay
        {
            get
            {
                // Counts whole calendar days between local dates, ignoring the time of day;
                // ToLocalTime treats an Unspecified Created as UTC. A future Created gives a
                // negative count and falls through to the formatted date.
                var day = (DateTime.UtcNow.ToLocalTime().Date - Created.ToLocalTime().Date).Days;

                switch (day)
                {
                    case 0:
                        return ResourceHelper.GetText("Today");
                    case 1:
                        return ResourceHelper.GetText("Yesterday");
                    default:
                        // A null DefaultThreadCurrentUICulture makes ToString use the current
                        // culture.
                        return Created.ToLocalTime()
                            .ToString("MMMM dd, yyyy", System.Globalization.CultureInfo.DefaultThreadCurrentUICulture);
                }
            }
        }

        [JsonPropertyName("recognition_url")]
        public string RecognitionUrl { get; set; }

        [JsonPropertyName("message")]
        public string Message
        {
            get
            {
                // Id 0 returns the text as set; any other Id wraps it in double quotes, so Great
                // job becomes "Great job".
                return Id == 0 ? _message : $"\"{_message}\"";
            }
            set
            {
                _message = value;
            }
        }

        [JsonPropertyName("quiet")]
        public bool Quiet { get; set; }

        [JsonPropertyName("facebook_shared_datetime")]
        public string FacebookSharedDatetime { get; set; }

        [JsonPropertyName("twitter_shared_datetime")]
        public string TwitterSharedDatetime { get; set; }

        [JsonPropertyName("linkedin_shared_datetime")]
        public string LinkedinSharedDatetime { get; set; }

        public bool CanBeDeleted { get; set; }
        public bool IsLikedByUser { get; set; }

        public int LikesCount { get; set; }
        public int CommentsCount { get; set; }

        [JsonPropertyName("metadata")]
        public Metadata Metadata { get; set; }
    }

    public class Metadata
    {
        [JsonPropertyName("replies")]
        public int Replies { get; set; }

        [JsonPropertyName("likes")]
        public int Likes { get; set; }
    }
}
