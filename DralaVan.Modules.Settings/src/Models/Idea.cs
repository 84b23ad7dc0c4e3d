/*
 * Feedback item sent inside FeedbackModel; with System.Text.Json, Title is written as "name" and
 * the other properties use snake-case keys such as "initial_votes".
 */
using System;
using System.Text.Json.Serialization;

namespace DralaVan.Modules.Settings.Models
{
    public partial class Idea
    {
        [JsonPropertyName("name")]
        public string Title { get; set; }

        [JsonPropertyName("description")]
        public string Description { get; set; }

        [JsonPropertyName("initial_votes")]
        public int InitialVotes { get; set; }

        [JsonPropertyName("created_by")]
        public String CreatedBy { get; set; }

        [JsonPropertyName("tags")]
        public String Tags { get; set; }
    }
}
