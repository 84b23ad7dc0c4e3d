/*
 * Flat record of a time-off request for accrual handling: employee and benefit data, nullable
 * balances, its days, comments and acknowledgments, plus who created the request and who last
 * changed its status.
 */
using Newtonsoft.Json;
using DralaVan.Modules.TimeOff.Enums;

namespace DralaVan.Modules.TimeOff.Models {
    public class TimeOffRequestDetailForAccruals {
        public Guid TimeOffRequestId { get; set; }
        public string EmployeeName { get; set; }
        public decimal TotalHours { get; set; }
        public string BenefitCode { get; set; }
        public decimal? AvailableBalance { get; set; }
        public decimal? AvailableHours { get; set; }
        public string BenefitId { get; set; }
        public int BenefitIdFormatTypeId { get; set; }
        /// <summary>
        /// Each day carries its own day and request GUIDs alongside the accrual fields.
        /// </summary>
        public IEnumerable<TimeOffRequestDayDetail> Days { get; set; }
        public IEnumerable<TimeOffRequestCommentDetail> Comments { get; set; }
        public IEnumerable<AcknowledgmentDetails> Acknowledgments { get; set; }
        public DateTime? StatusUpdateDate { get; set; }
        public string StatusUpdatedByUserName { get; set; }

        /// <summary>
        /// Kept out of JSON; the Status string is the serialized form, and nothing in this class
        /// derives one from the other.
        /// </summary>
        [JsonIgnore]
        public TimeOffRequestStatusType StatusType { get; set; }
        public string Status { get; set; }
        public string ConfirmationId { get; set; }
        public long? DepartmentUid { get; set; }
        public long? StatusUpdatedEmployeeId { get; set; }
        public long? CreatedByEmployeeId { get; set; }
        public string CreatedByUserName { get; set; }
        public DateTime CreatedAt { get; set; }
    }
}
