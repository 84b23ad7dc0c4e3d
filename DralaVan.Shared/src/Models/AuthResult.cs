using Newtonsoft.Json;

namespace DralaVan.Shared.Models
{
    /// <summary>
    /// The sign-in answer: the user, the clients and their privileges, and the access credentials.
    /// </summary>
    public class AuthResult
    {
        [JsonProperty("isSuccess")]
        public bool IsSuccess { get; set; }

        [JsonProperty("userInfo")]
        public UserInfo UserInfo { get; set; }

        [JsonProperty("access_Credentials")]
        public AccessCredentials Access_Credentials { get; set; }

        [JsonProperty("clientPrivileges")]
        public List<ClientPrivilege> ClientPrivileges { get; set; }

        [JsonProperty("activeClients")]
        public List<ClientModel> ActiveClients { get; set; }

        [JsonProperty("allClients")]
        public List<ClientModel> AllClients { get; set; }

        [JsonProperty("currentClientId")]
        public int CurrentClientId { get; set; }

        [JsonProperty("pictureUrl")]
        public string PictureUrl { get; set; }

        [JsonProperty("errorResponse")]
        public AuthErrorResponse ErrorResponse { get; set; }
    }

    public class ClientPrivilege
    {
        [JsonProperty("client")]
        public ClientModel Client { get; set; }

        [JsonProperty("authorizedAccess")]
        public AuthorizedAccess AuthorizedAccess { get; set; }
    }

    public class AuthErrorResponse
    {
        [JsonProperty("errorCode")]
        public string ErrorCode { get; set; }

        [JsonProperty("errorDescription")]
        public string ErrorDescription { get; set; }
    }
}
