/*
 * Defines the JSON shape of one punch for System.Text.Json, with each sent field mapped to a
 * camelCase key. Four JsonIgnore properties carry local state that is neither written nor read
 * from JSON. One property uses a Newtonsoft attribute instead.
 */
using System.Text.Json.Serialization;
using CommunityToolkit.Mvvm.ComponentModel;

namespace DralaVan.Shared.Models.TimeCard
{
    public class Punch
    {
        [JsonPropertyName("employeeId")]
        public string EmpId { get; set; }

        /// <summary>
        /// The date and time stay a string and are not parsed here; ActualDateTime and
        /// IsConvertedToLocal are the local-only companions to it.
        /// </summary>
        [JsonPropertyName("dateTime")]
        public string DateTime { get; set; }

        [JsonPropertyName("note")]
        public string Note { get; set; }

        [JsonPropertyName("source")]
        public string Source { get; set; }

        [JsonPropertyName("activity")]
        
        public string Activity { get; set; }

        [JsonPropertyName("status")]
        public string Status { get; set; }

        [JsonPropertyName("departmentId")]
        public long? DepartmentId { get; set; }

        [JsonPropertyName("latitude")]
        public float? Latitude { get; set; }

        [JsonPropertyName("longitude")]
        public float? Longitude { get; set; }

        [JsonPropertyName("accuracy")]
        public decimal? Accuracy { get; set; }

        [JsonPropertyName("isTransfer")]
        public bool IsTransfer { get; set; }

        [JsonPropertyName("laborAssociations")]
        public LaborAssociation[] LaborAssociations { get; set; }

        [JsonPropertyName("mealAttestation")]
        public string MealAttestation { get; set; }

        /// <summary>
        /// The JsonIgnore properties below are skipped by System.Text.Json in both directions, so
        /// they must be set in code after deserializing.
        /// </summary>
        [JsonIgnore]
        public bool IsConvertedToLocal { get; set; }
        
        [JsonIgnore]
        public string ActualDateTime { get; set; }
        
        [JsonIgnore]
        public long EmployeeUid { get; set; }
        
        [JsonIgnore]
        public int ClientId { get; set; }
        
        [JsonPropertyName("isCustomActivityOn")]
        public bool IsCustomActivityOn { get; set; }
        
        /// <summary>
        /// This is a Newtonsoft attribute, so System.Text.Json ignores it and handles this property
        /// by its own naming rules, not the "workLocationId" key.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("workLocationId")]
        public long? WorkLocationId { get; set; }
    }
}
