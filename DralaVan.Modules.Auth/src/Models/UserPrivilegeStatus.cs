/*
 * Public fields that pair a privilege id with whether it is allowed.
 */
using Newtonsoft.Json;

namespace DralaVan.Modules.Auth.Models
{
   public class UserPrivilegeStatus
    {
        [JsonProperty("PrivilegeId")]
        public int PrivilegeId;
        [JsonProperty("Allowed")]
        public bool Allowed;
    }
}
