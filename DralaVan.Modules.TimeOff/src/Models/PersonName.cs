/*
 * A three-part name read from camelCase JSON; it is reused for creators, updaters and the manager
 * summary's CreatedFor.
 */
using System.Text.Json.Serialization;

namespace DralaVan.Modules.TimeOff.Models;

public class PersonName
{
    [JsonPropertyName("firstName")]
    public string FirstName { get; set; }

    [JsonPropertyName("lastName")]
    public string LastName { get; set; }

    [JsonPropertyName("middleName")]
    public string MiddleName { get; set; }
}
