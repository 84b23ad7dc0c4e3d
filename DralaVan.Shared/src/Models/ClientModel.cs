/*
 * Describes a client entry read from JSON and adds two values that are not read from JSON: a
 * display color and a combined label.
 */
using Microsoft.Maui.Graphics;
using Newtonsoft.Json;

namespace DralaVan.Shared.Models
{
    public class ClientModel
    {
        [JsonProperty("clientId")]
        public int ClientId { get; set; }

        [JsonProperty("companyId")]
        public int CompanyId { get; set; }

        [JsonProperty("clientName")]
        public string ClientName { get; set; }

        [JsonProperty("employeeUid")]
        public long? EmployeeUid { get; set; }

        /// <summary>
        /// Has no JsonProperty name, unlike the other fields, and is set only through its setter.
        /// </summary>
        public Color BackgroundColor { get; set; }

        /// <summary>
        /// ClientName "North" with ClientId 42 gives "North - 42".
        /// </summary>
        public string ClientDisplayName => $"{ClientName} - {ClientId}";
    }
}
