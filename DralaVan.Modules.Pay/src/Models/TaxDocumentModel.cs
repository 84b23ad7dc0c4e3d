/*
 * Describes one tax document as Newtonsoft.Json deserializes it, mapping each camelCase key to a
 * property: its identifiers, report names, year, file name, download URL and timestamps.
 */
using Newtonsoft.Json;

namespace DralaVan.Modules.Pay.Models
{
    public class TaxDocumentModel
    {
        [JsonProperty("reportType")]
        public string ReportType { get; set; }
        [JsonProperty("formattedDocumentName")]
        public string FormattedDocumentName { get; set; }
        /// <summary>
        /// EmployeeUid, Year and ClientId are non-nullable, so a JSON null for any of them makes
        /// deserialization fail, while a missing key leaves 0.
        /// </summary>
        [JsonProperty("employeeUid")]
        public long EmployeeUid { get; set; }
        [JsonProperty("year")]
        public int Year { get; set; }
        [JsonProperty("uniqueId")]
        public string UniqueId { get; set; }
        [JsonProperty("clientId")]
        public int ClientId { get; set; }
        [JsonProperty("reportName")]
        public string ReportName { get; set; }
        [JsonProperty("reportUid")]
        public string ReportUid { get; set; }
        [JsonProperty("fileName")]
        public string FileName { get; set; }
        [JsonProperty("downloadUrl")]
        public string DownloadUrl { get; set; }
        [JsonProperty("created")]
        public DateTime? CreatedDateTime { get; set; }
        [JsonProperty("lastModified")]
        public DateTime? LastModifiedDateTime { get; set; }
    }
}
