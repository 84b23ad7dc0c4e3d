/*
 * Maps a labor code from JSON, including a nullable effective start date and end date. It also
 * holds a selection flag and the id and name of its category, which have no JSON attributes.
 */
using Newtonsoft.Json;
using System;

namespace DralaVan.Modules.Schedule.Models;

public class LaborCodeModel
{
    [JsonProperty("id")]
    public Guid Id { get; set; }

    [JsonProperty("code")]
    public string Code { get; set; }

    /// <summary>
    /// Nullable, so a code with no end date deserializes with null here instead of
    /// DateTime.MinValue.
    /// </summary>
    [JsonProperty("effectiveEndDate")]
    public DateTime? EffectiveEndDate { get; set; }

    [JsonProperty("effectiveStartDate")]
    public DateTime? EffectiveStartDate { get; set; }

    [JsonProperty("name")]
    public string Name { get; set; }
    
    public bool IsSelected { get; set; }
    
    public Guid LaborCategoryId { get; set; }
    
    public string LaborCategoryName { get; set; }
}
