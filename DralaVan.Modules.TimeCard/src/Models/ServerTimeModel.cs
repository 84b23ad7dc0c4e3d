/*
 * Maps a server time response from JSON, binding each property to its camel-case key through
 * Newtonsoft attributes, with the "$id" key going to ID.
 */
using Newtonsoft.Json;

namespace DralaVan.Modules.TimeCard.Models;

public class ServerTimeModel
{
    public ServerTimeModel()
    { }

    [JsonProperty("$id")]
    public string ID { get; set; }

    [JsonProperty("employeeUid")]
    public long EmployeeUid { get; set; }

    [JsonProperty("clientId")]
    public long ClientId { get; set; }

    /// <summary>
    /// Non-nullable, so a response without "time" leaves this at DateTime.MinValue.
    /// </summary>
    [JsonProperty("time")]
    public DateTime Time { get; set; }

    [JsonProperty("timeZone")]
    public string TimeZone { get; set; }

    [JsonProperty("observeDaylightSaving")]
    public bool ObserveDaylightSaving { get; set; }
}
