using Newtonsoft.Json;

namespace DralaVan.Shared.Models.Celebrations
{
    public class CelebrationSettings
    {
        [JsonProperty("showBirthday")]
        public bool ShowBirthday { get; set; }

        [JsonProperty("showAnniversary")]
        public bool ShowAnniversary { get; set; }

        [JsonProperty("showCelebrationsWidget")]
        public bool ShowCelebrationsWidget { get; set; }

        [JsonProperty("todaysCelebrationCount")]
        public int TodaysCelebrationCount { get; set; }
    }
}
