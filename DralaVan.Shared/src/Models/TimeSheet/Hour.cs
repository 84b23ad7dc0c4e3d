/*
 * Extends AddHourPayLoad into a recorded hour. It adds the hour's id, the process set and
 * allocation group it belongs to, and optional links to a punch pair, a note, policies and memory
 * entries. It also adds status, system, holiday and time-off flags, deduction data, premium rule
 * links, and display strings for the department, earning and totals.
 */
using System;
using System.Collections.Generic;

namespace DralaVan.Shared.Models.TimeSheet
{
    public class Hour : AddHourPayLoad
    {
        public string HourId { get; set; }

        public Guid PunchProcessSetId { get; set; }

        /// <summary>
        /// Non-nullable, so an hour without a group holds Guid.Empty rather than null, unlike the
        /// nullable PunchPairId.
        /// </summary>
        public Guid AllocationGroupId { get; set; }

        public Guid? PunchPairId { get; set; }

        public Guid? NoteId { get; set; }

        public bool IsSystemGenerated { get; set; }

        public Guid? GeneratingPolicyId { get; set; }

        public Guid? DeductionPolicyId { get; set; }

        public int Status { get; set; }

        public Guid? MemoryPunchPairId { get; set; }

        public Guid? MemoryUid { get; set; }

        public Guid? UserKey { get; set; }

        public bool DisplayHhMm { get; set; }

        public string DisplayDepartment { get; set; }

        public string DisplayEarning { get; set; }

        public bool? IsSystemUpdated { get; set; }

        public bool IsHoliday { get; set; }

        public bool IsTimeOffRequest { get; set; }
        public byte? GeneratingPolicyType { get; set; }
        public DateTime DeductionAdjustedEndDateTime { get; set; }
        /// <summary>
        /// Deduction is an integer and DeductionString is its display text. The two are set
        /// separately, and nothing in this class keeps them in step. The same holds for
        /// AllocationDayTotal and AllocationDayTotalString.
        /// </summary>
        public int Deduction { get; set; }
        public string DeductionString { get; set; }
        public bool HasPremiumRules { get; set; }

        public bool IsPremium { get; set; }

        public AllocationHourAssociation AllocationHourAssociation { get; set; }

        public List<PremiumRuleHourAssociation> PremiumRuleHourAssociations { get; set; }

        public List<PremiumPolicyRule> PremiumRules { get; set; }
        public decimal AllocationDayTotal { get; set; }

        /// <summary>
        /// Holds Guid values, while AllocationHour keeps the same ids as strings.
        /// </summary>
        public List<Guid> AllocationAssociatedHourIds { get; set; }

        public string AllocationDayTotalString { get; set; }

        /// <summary>
        /// Typed as DateTimeRange, not as the StartAndEndRange class in this namespace.
        /// </summary>
        public DateTimeRange StartAndEndRange { get; set; }
    }
}
