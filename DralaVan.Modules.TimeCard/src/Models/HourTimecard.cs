/*
 * Property bag for one computed hour record. It links a punch process set and an optional punch
 * pair, and holds the earning code, department, start, end and display dates, total and deduction
 * details. It also carries generating and deduction policy ids, pay and status fields, and labor
 * associations.
 */
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;
using CommunityToolkit.Mvvm.ComponentModel;
using DralaVan.Shared.Models.TimeCard;

namespace DralaVan.Modules.TimeCard.Models
{
    /*
     This would be for Regular and OT, breaks and things like that.
     */
    public class HourTimecard
    {
        public Guid HourId { get; set; }

        /// <summary>
        /// As in HourEntry, JsonIgnore means System.Text.Json skips the client and employee ids.
        /// </summary>
        [JsonIgnore]
        public int ClientId { get; set; }

        [JsonIgnore]
        public long EmployeeUid { get; set; }

        public Guid PunchProcessSetId { get; set; }

        public Guid? PunchPairId { get; set; }

        /// <summary>
        /// The setter turns null into an empty string, and the backing field declared further down
        /// also starts empty, so reads never return null. For example, after EarningCodeUid = null,
        /// reading it gives "".
        /// </summary>
        public string EarningCodeUid
        {
            get { return _earningCodeUid; }
            set { _earningCodeUid = value ?? string.Empty; }
        }

        public long? DepartmentUid { get; set; }

        public Guid? NoteId { get; set; }

        public DateTime StartDateTime { get; set; }

        public DateTime EndDateTime { get; set; }

        public DateTime DisplayDate { get; set; }

        public bool CanBeProcessed { get; set; }

        public bool IsEdited { get; set; }

        public decimal Total { get; set; }

        /// <summary>
        /// Deduction is an int while Total is a decimal, and this class does not fix the unit of
        /// either.
        /// </summary>
        public int Deduction { get; set; }

        public Guid? GeneratingPolicyId { get; set; }

        public Guid? DeductionPolicyId { get; set; }

        public Guid? UserKey { get; set; }

        public bool? IsSystemUpdated { get; set; }

        public short? GeneratingPolicyType { get; set; }

        public string BaseEarningCodeUid  { get; set; }

        public string OTEarningCodeUid { get; set; }

        public long? WorkLocationUid { get; set; }

        private string _earningCodeUid = string.Empty;

        public Guid? OriginalGeneratingPolicyId { get; set; }

        public bool? IsAutoDeduct { get; set; }

        /// <summary>
        /// These nullable flags default to false rather than null, so a new instance reads false
        /// until a caller or deserialization sets them.
        /// </summary>
        public bool? IsManagerEditing { get; set; } = false;
        public bool? IsAutomaticHours { get; set; } = false;
        public Guid? HourRoundingPolicyId { get; set; }
        
        public decimal? GrossPay { get; set; }

        public Guid? HourEntryId { get; set; }

        public Guid? TimeOffRequestId { get; set; }

        public string Note { get; set; }

        public string DeptCode { get; set; }

        public string DeptDesc { get; set; }

        public string EarningCode { get; set; }

        public int? StatusId { get; set; }

        public long? StatusUpdatedEmployeeId { get; set; }

        public long? CreatedByEmployeeId { get; set; }

        public string ActivityTypeName { get; set; }

        public Guid? ActivityTypeId { get; set; }

        /// <summary>
        /// This is an optional deduction window, and nothing here checks that it lies between
        /// StartDateTime and EndDateTime.
        /// </summary>
        public DateTime? DeductionStartDateTime { get; set; }

        public DateTime? DeductionEndDateTime { get; set; }

        public string DeductionDescription { get; set; }

        /// <summary>
        /// The list starts empty, as in HourEntry, so callers can add to it without a null check.
        /// </summary>
        public List<LaborHourEntryAssociation> LaborHourEntryAssociations { get; set; } = new List<LaborHourEntryAssociation>();
    }
}
