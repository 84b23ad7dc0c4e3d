/*
 * Punches kept as local SQLite rows and serialized to JSON for syncing. Properties marked
 * JsonProperty are written under their camel-case names. JsonIgnore properties stay on the device
 * and never appear in the payload. OfflinePunchResponse carries back, for each punch, its id, the
 * employee and whether that punch synced, so results can be matched to the stored rows.
 */
using Newtonsoft.Json;
using System;
using DralaVan.Shared.Data.Models;
using SQLiteNetExtensions.Attributes;
using SQLite;

namespace DralaVan.Shared.Models.TimeCard
{
    public class OfflinePunch : BaseDataModel
    {
        /// <summary>
        /// The new Id hides the BaseDataModel Id, so SQLite uses this auto-increment column as the
        /// table key.
        /// </summary>
        [PrimaryKey, AutoIncrement]
        public new int Id {get;set;}
        [JsonProperty("employeeId")]
        public string EmployeeId {get;set;}
        [JsonProperty("dateTime")]
        public string DateTime {get;set;}
        [JsonProperty("note")]
        public string Note {get;set;}
        [JsonProperty("source")]
        public string Source {get;set;}
        [JsonProperty("activity")]
        public string Activity {get;set;}
        [JsonProperty("status")]
        public string Status {get;set;}
        [JsonProperty("departmentId")]
        public long? DepartmentId {get;set;}
        [JsonProperty("latitude")]
        public float? Latitude {get;set;}
        [JsonProperty("longitude")]
        public float? Longitude {get;set;}
        [JsonProperty("accuracy")]
        public decimal? Accuracy {get;set;}
        [JsonProperty("isTransfer")]
        public bool IsTransfer {get;set;}


        /// <summary>
        /// These four values are local bookkeeping only; JsonIgnore keeps them out of the
        /// serialized punch.
        /// </summary>
        [JsonIgnore]
        public bool IsConvertedToLocal {get;set;}
        [JsonIgnore]
        public string LocalDateTime {get;set;}
        [JsonIgnore]
        public long EmployeeUid {get;set;}
        [JsonIgnore]
        public int ClientId {get;set;}

    }

    public class OfflinePunchResponse
    {
        [JsonProperty("id")]
        public int Id {get;set;}
        [JsonProperty("employeeId")]
        public string EmployeeId {get;set;}
        [JsonProperty("isSyncSuccessful")]
        public bool IsSyncSuccessful {get;set;}
    }
}
