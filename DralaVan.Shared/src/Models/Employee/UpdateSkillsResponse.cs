/*
 * Holds a skills update response, plus UpdatedSkill, a skill record mapped to camelCase JSON keys.
 */
using Newtonsoft.Json;

namespace DralaVan.Shared.Models.Employee;
public class UpdateSkillsResponse
{
    public string? TrackingCenterLocation { get; set; }

    public string? ErrorMessage { get; set; }

    /// <summary>
    /// NewInstance is a string here but a bool in GetPersonSkillsAndProcessFlowResponse, so values
    /// cannot be copied between the two directly.
    /// </summary>
    public string? NewInstance { get; set; }

    public List<PersonSkills>? Skills { get; set; }
}

public class UpdatedSkill
{
    [JsonProperty("sequenceNumber")]
    public int SequenceNumber { get; set; }

    [JsonProperty("personId")]
    public string PersonId { get; set; }

    [JsonProperty("id")]
    public string Id { get; set; }

    [JsonProperty("name")]
    public string Name { get; set; }
}
