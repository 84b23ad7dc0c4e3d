/*
 * Holds one chat message with its identifier, role, timestamp and content, all set by the
 * constructor; Newtonsoft.Json serializes it.
 */
using Newtonsoft.Json;
using System;

namespace DralaVan.Modules.ConversationalAssistant.Models {
    public class AssistantMessage {
        public AssistantMessage(Guid id, string role, DateTime date, string content) {
            Id = id;
            Role = role;
            Date = date;
            Content = content;
        }

        /// <summary>
        /// JsonProperty fixes each JSON key, so renaming a C# property leaves the serialized names
        /// unchanged.
        /// </summary>
        [JsonProperty("id")]
        public Guid Id { get; set; }

        [JsonProperty("role")]
        public string Role { get; set; }

        [JsonProperty("date")]
        public DateTime Date { get; set; }

        [JsonProperty("content")]
        public string Content { get; set; }
    }
}
