/*
 * One open shift an employee can pick up, read from JSON with Newtonsoft. Members without
 * JsonProperty are filled only from keys that match their names, ignoring case, or by code that
 * sets them directly. HasStatus is the only derived member.
 */
using Newtonsoft.Json;
using DralaVan.Shared.Enums;
using System;
using System.Collections.Generic;

namespace DralaVan.Shared.Models.Schedule
{
    public class OpenShiftPickupModel
    {
        /// <summary>
        /// The record id is a string, separate from ShiftId, which is a Guid.
        /// </summary>
        [JsonProperty("id")]
        public string Id { get; set; }
        /// <summary>
        /// RepeatedShiftId with RepeatedShiftDate, and ShiftId, match the fields that ShiftIdModel
        /// carries.
        /// </summary>
        [JsonProperty("repeatedShiftId")]
        public long? RepeatedShiftId { get; set; }
        [JsonProperty("repeatedShiftDate")]
        public DateTime? RepeatedShiftDate { get; set; }
        [JsonProperty("shiftRequestId")]
        public long? ShiftRequestId { get; set; }
        [JsonProperty("shiftId")]
        public Guid? ShiftId { get; set; }
        [JsonProperty("createdAt")]
        public DateTime CreatedAt { get; set; }
        [JsonProperty("startAt")]
        public DateTime StartAt { get; set; }
        [JsonProperty("endAt")]
        public DateTime EndAt { get; set; }
        [JsonProperty("spotCount")]
        public int SpotCount { get; set; }
        [JsonProperty("locationId")]
        public Guid LocationId { get; set; }
        [JsonProperty("locationName")]
        public string LocationName { get; set; }
        [JsonProperty("notes")]
        public string Notes { get; set; }
        [JsonProperty("submitNote")]
        public string SubmitNote { get; set; }
        [JsonProperty("title")]
        public string Title { get; set; }
        [JsonProperty("positionName")]
        public string PositionName { get; set; }
        [JsonProperty("positionId")]
        public Guid PositionId { get; set; }
        [JsonProperty("departmentName")]
        public string DepartmentName { get; set; }
        [JsonProperty("departmentId")]
        public Guid? DepartmentId { get; set; }
        [JsonProperty("shiftNote")]
        public string? ShiftNote { get; set; }
        [JsonProperty("isAvailable")]
        public bool IsAvailable { get; set; }
        [JsonProperty("shiftColor")]
        public string? ShiftColor { get; set; }
        [JsonProperty("timeStamp")]
        public DateTime? TimeStamp { get; set; }
        /// <summary>
        /// Nullable: a missing or null status key leaves it null, which HasStatus reports as false.
        /// </summary>
        [JsonProperty("status")]
        public RequestStatus? Status { get; set; }


        public Guid? WorksiteId { get; set; }
        public string WorkSiteName { get; set; }
        public string WorkSiteAddressLine1 { get; set; }
        public string WorkSiteAddressLine2 { get; set; }
        /// <summary>
        /// Nullable decimal: null means no distance was supplied.
        /// </summary>
        public decimal? DistanceKm { get; set; }
        public BreakRuleModel[]? BreakRules { get; set; }
        public IEnumerable<Break> Breaks { get; set; }
        public string LocationAddressLine1 { get; set; }
        public string LocationAddressLine2 { get; set; }
        public string PositionColor { get; set; }
        public string ActivityTypeName { get; set; }
        public string ActivityTypeColor { get; set; }
        [JsonIgnore]
        public bool HasStatus => Status != null;
        public string ShiftDuration { get; set; }

        /// <summary>
        /// Each break comes in two forms, a TimeSpan and a full DateTime, and nothing in this class
        /// keeps the two in step.
        /// </summary>
        public TimeSpan? Break1End { get; set; }
        public DateTime? Break1EndAt { get; set; }
        public TimeSpan? Break1Start { get; set; }
        public DateTime? Break1StartAt { get; set; }
        public TimeSpan? Break2End { get; set; }
        public DateTime? Break2EndAt { get; set; }
        public TimeSpan? Break2Start { get; set; }
        public DateTime? Break2StartAt { get; set; }


        /// <summary>
        /// Newtonsoft must read each JSON key as a Guid, and a key that is not a Guid fails
        /// deserialization.
        /// </summary>
        [JsonProperty("laborCategories")]
        public Dictionary<Guid, LaborCode>? LaborCategories { get; set; }
        /// <summary>
        /// A separate list with no JSON name; nothing here builds it from LaborCategories.
        /// </summary>
        public List<LaborCode> LaborCodes { get; set; }
        public Guid? WorkLocationId { get; set; }
        public string WorkLocationName { get; set; }
    }
}
