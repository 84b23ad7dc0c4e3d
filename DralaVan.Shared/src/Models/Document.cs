using Newtonsoft.Json;

namespace DralaVan.Shared.Models
{
    /// <summary>A public document of the company as the documents list shows it.</summary>
    public class Document
    {
        [JsonProperty("documentId")]
        public string DocumentId { get; set; }

        [JsonProperty("fileName")]
        public string FileName { get; set; }

        [JsonProperty("downloadUrl")]
        public string DownloadUrl { get; set; }

        [JsonProperty("createdDate")]
        public DateTime? CreatedDate { get; set; }

        [JsonProperty("updatedDate")]
        public DateTime? UpdatedDate { get; set; }

        /// <summary>The last change: the update date, else the creation date, e.g. "Dec 01, 2026".</summary>
        public string FormattedCreatedUpdatedDate => (UpdatedDate ?? CreatedDate)?.ToString("MMM dd, yyyy");
    }
}
