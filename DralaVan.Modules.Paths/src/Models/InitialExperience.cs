/*
 * Shapes the initial-experience JSON for System.Text.Json. A response holds two lists of
 * collection summaries, one for manager content and one for non-manager content, and each property
 * binds to the camelCase name in its attribute.
 */
using System.Text.Json.Serialization;

namespace DralaVan.Modules.Paths.Models
{
    public class InitialExperienceModel
    {
        [JsonPropertyName("collectionName")]
        public string CollectionName { get; set; }
        [JsonPropertyName("thumbNail")]
        public string Thumbnail { get; set; }
        /// <summary>
        /// The activity count and average length are kept as strings and shown as received; nothing
        /// here parses them as numbers.
        /// </summary>
        [JsonPropertyName("numOfActivities")]
        public string NumOfActivities { get; set; }
        [JsonPropertyName("averageActivityLength")]
        public string AverageActivityLength { get; set; }
        [JsonPropertyName("description")]
        public string Description { get; set; }
        [JsonPropertyName("permalink")]
        public string Permalink { get; set; }
    }

    public class IEResponse
    {
        [JsonPropertyName("managerContent")]
        public List<InitialExperienceModel> ManagerContent { get; set; }
        [JsonPropertyName("nonManagerContent")]
        public List<InitialExperienceModel> NonManagerContent { get; set; }
    }
}
