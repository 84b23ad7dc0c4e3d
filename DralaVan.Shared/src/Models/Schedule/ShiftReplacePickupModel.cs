/*
 * A cover or replacement request for a shift, read from JSON with Newtonsoft, holding the original
 * employee, an optional candidate, a status for each and the shift times. IsPartShift switches the
 * CoverRequest getters from the full shift to the part times. Members without JsonProperty are
 * filled by case-insensitive name matching or by code that sets them directly.
 */
using Newtonsoft.Json;
using DralaVan.Shared.Enums;
using System;
using System.Collections.Generic;

namespace DralaVan.Shared.Models.Schedule
{
    public class ShiftReplacePickupModel
    {
        /// <summary>
        /// An int here, while OpenShiftPickupModel holds its ShiftRequestId as a nullable long.
        /// </summary>
        [JsonProperty("shiftRequestId")]
        public int ShiftRequestId { get; set; }
        [JsonProperty("timeStamp")]
        public DateTime TimeStamp { get; set; }
        [JsonProperty("startAt")]
        public DateTime StartAt { get; set; }
        [JsonProperty("endAt")]
        public DateTime EndAt { get; set; }
        [JsonProperty("partShiftStartAt")]
        public DateTime? PartShiftStartAt { get; set; }
        [JsonProperty("partShiftEndAt")]
        public DateTime? PartShiftEndAt { get; set; }
        [JsonProperty("positionName")]
        public string PositionName { get; set; }
        [JsonProperty("locationId")]
        public Guid LocationId { get; set; }
        [JsonProperty("locationName")]
        public string LocationName { get; set; }
        [JsonProperty("departmentId")]
        public Guid DepartmentId { get; set; }
        [JsonProperty("departmentName")]
        public string DepartmentName { get; set; }
        [JsonProperty("employeeId")]
        public Guid EmployeeId { get; set; }
        [JsonProperty("employeeName")]
        public string EmployeeName { get; set; }
        [JsonProperty("candidateId")]
        public Guid? CandidateId { get; set; }
        [JsonProperty("candidateName")]
        public string CandidateName { get; set; }
        [JsonProperty("candidatePhotoUrl")]
        public string CandidatePhotoUrl { get; set; }
        [JsonProperty("candidatePerformEmployeeId")]
        public Guid? CandidatePerformEmployeeId { get; set; }
        [JsonProperty("status")]
        public RequestStatus Status { get; set; }
        /// <summary>
        /// Status and CandidateStatus are separate values of the same type, one for the request and
        /// one for the candidate.
        /// </summary>
        [JsonProperty("candidateStatus")]
        public RequestStatus CandidateStatus { get; set; }
        [JsonProperty("isPartShift")]
        public bool IsPartShift { get; set; }
        [JsonProperty("submitNote")]
        public string? SubmitNote { get; set; }
        [JsonProperty("shiftColor")]
        public string? ShiftColor { get; set; }
        [JsonProperty("activityTypeName")]
        public string? ActivityTypeName { get; set; }
        [JsonProperty("activityTypeColor")]
        public string? ActivityTypeColor { get; set; }

        [JsonIgnore]
        public bool HasStatus => Status != null;
        /// <summary>
        /// With IsPartShift true the cast throws InvalidOperationException if PartShiftStartAt is
        /// null; e.g. a 9:00–17:00 shift with part 13:00–17:00 reports 13:00 as its start. With
        /// IsPartShift false the part times are ignored.
        /// </summary>
        [JsonIgnore]
        public DateTime CoverRequestStartAt => IsPartShift ? (DateTime)PartShiftStartAt : StartAt;
        /// <summary>
        /// Same rule for the end: PartShiftEndAt must be set whenever IsPartShift is true.
        /// </summary>
        [JsonIgnore]
        public DateTime CoverRequestEndAt => IsPartShift ? (DateTime)PartShiftEndAt : EndAt;


        [JsonProperty("laborCategories")]
        public Dictionary<Guid, LaborCode>? LaborCategories { get; set; }
        public List<LaborCode> LaborCodes { get; set; }

        public TimeSpan? Break1Start { get; set; }
        public DateTime? Break1StartAt { get; set; }
        public TimeSpan? Break1End { get; set; }
        public DateTime? Break1EndAt { get; set; }
        public TimeSpan? Break2Start { get; set; }
        public DateTime? Break2StartAt { get; set; }
        public TimeSpan? Break2End { get; set; }
        public DateTime? Break2EndAt { get; set; }

        public BreakRuleModel[]? BreakRules { get; set; }
        public Guid? WorkLocationId { get; set; }
        /// <summary>
        /// The attribute name, not the property name, decides which JSON key fills this property.
        /// </summary>
        [JsonProperty("workLocationNmae")]
        public string WorkLocationName { get; set; }
    }
}
