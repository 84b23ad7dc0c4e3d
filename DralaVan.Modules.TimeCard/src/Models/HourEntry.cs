/*
 * Property bag for one hour entry, serialized with System.Text.Json. It holds an optional
 * department, note, start and end times, a total, a work location, an activity type and labor
 * associations.
 */
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace DralaVan.Modules.TimeCard.Models
{
    public class HourEntry
    {
        public Guid HourEntryId { get; set; }

        /// <summary>
        /// JsonIgnore keeps ClientId and EmployeeUid out of System.Text.Json reads and writes, so
        /// callers must set both after deserializing.
        /// </summary>
        [JsonIgnore]
        public int ClientId { get; set; }

        [JsonIgnore]
        public long EmployeeUid { get; set; }

        public long? DepartmentUid { get; set; }

        public Guid? NoteId { get; set; }

        public DateTime? StartDateTime { get; set; }

        public DateTime? EndDateTime { get; set; }

        public bool? CanBeProcessed { get; set; }

        public Guid? UserKey { get; set; }

        public long? WorkLocationUid { get; set; }

        public decimal? Total { get; set; }

        public string Note { get; set; }
        
        public Guid? ActivityTypeId { get; set; }

        public string ActivityTypeName { get; set; }

        /// <summary>
        /// The list starts empty so callers can add associations without a null check, but
        /// assigning null replaces it.
        /// </summary>
        public List<LaborHourEntryAssociation> LaborHourEntryAssociations { get; set; } = new List<LaborHourEntryAssociation>();
    }
}
