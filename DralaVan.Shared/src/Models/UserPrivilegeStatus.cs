/*
 * Pairs a privilege id with whether it is allowed, using public fields.
 */
using Newtonsoft.Json;

namespace DralaVan.Shared.Models;

public class UserPrivilegeStatus
{
    [JsonProperty("PrivilegeId")]
    public int PrivilegeId;

    [JsonProperty("Allowed")]
    public bool Allowed;
}
