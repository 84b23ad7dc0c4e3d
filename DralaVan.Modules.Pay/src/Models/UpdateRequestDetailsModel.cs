/*
 * Gives the shape of a JSON document of request details, mapped through Newtonsoft JsonProperty
 * attributes, and adds read-only display strings built from it. The top-level model holds
 * identity, status flags and employee details. It nests arrays of Approver entries, each with its
 * ConfiguredApprover list, an optional Canceler and the PendingData rows of old and new values.
 * Computed properties are public getters, so serialization writes them too. They have no setter,
 * so deserialization never fills them.
 */
using Newtonsoft.Json;
using System;

namespace DralaVan.Modules.Pay.Models
{
    public class UpdateRequestDetailsModel
    {
        [JsonProperty("ApprovalRequestToken")]
        public object ApprovalRequestToken { get; set; }

        [JsonProperty("CheckpointInstanceUid")]
        public Guid CheckpointInstanceUid { get; set; }

        [JsonProperty("CheckpointInstanceStatusId")]
        public long CheckpointInstanceStatusId { get; set; }

        [JsonProperty("EmployeeUid")]
        public long EmployeeUid { get; set; }

        [JsonProperty("ClientId")]
        public long ClientId { get; set; }

        [JsonProperty("EmployeeFullName")]
        public string EmployeeFullName { get; set; }

        /// <summary>
        /// Joins name and number for display. With EmployeeNumber 1042 and name NAME it gives
        /// "NAME, #1042". A null name gives ", #1042", because concatenation treats null as empty.
        /// </summary>
        public string EmployeeFullNameFormatted { get { return EmployeeFullName + ", #" + EmployeeNumber; } }

        [JsonProperty("WorkflowDescription")]
        public string WorkflowDescription { get; set; }

        [JsonProperty("EmployeeNumber")]
        public long EmployeeNumber { get; set; }

        [JsonProperty("DateInitiated")]
        public DateTimeOffset DateInitiated { get; set; }

        /// <summary>
        /// Formats the offset's own clock time, not UTC, in the same two-space 12-hour pattern as
        /// the other models.
        /// </summary>
        public string DateTimeFormatted { get { return DateInitiated.ToString("MM/dd/yyyy  hh:mm:sstt"); } }

        [JsonProperty("CanApprove")]
        public bool CanApprove { get; set; }

        [JsonProperty("CanCancel")]
        public bool CanCancel { get; set; }

        [JsonProperty("CanReassign")]
        public bool CanReassign { get; set; }

        [JsonProperty("IsLocked")]
        public bool IsLocked { get; set; }

        [JsonProperty("Notes")]
        public object Notes { get; set; }

        [JsonProperty("Approvers")]
        public Approver[] Approvers { get; set; }

        [JsonProperty("Approver1")]
        public object Approver1 { get; set; }

        [JsonProperty("Approver2")]
        public object Approver2 { get; set; }

        [JsonProperty("Canceler")]
        public Canceler Canceler { get; set; }

        [JsonProperty("PendingData")]
        public PendingData[] PendingData { get; set; }

        [JsonProperty("SubjectDescriptivePrefix")]
        public string SubjectDescriptivePrefix { get; set; }

        [JsonProperty("EffectiveOn")]
        public object EffectiveOn { get; set; }

        [JsonProperty("CheckpointInstanceAdditionalKey")]
        public object CheckpointInstanceAdditionalKey { get; set; }

        [JsonProperty("CheckpointInstanceAdditionalStatus")]
        public string CheckpointInstanceAdditionalStatus { get; set; }

        [JsonProperty("IsAutoApproved")]
        public bool IsAutoApproved { get; set; }

        /// <summary>
        /// This JSON key starts with a lower-case letter, unlike the other keys in this file.
        /// </summary>
        [JsonProperty("isLinkedEE")]
        public bool IsLinkedEe { get; set; }
    }

    /// <summary>
    /// One step of the approval chain, placed by SortOrder. Its object-typed fields take any JSON
    /// value or null without conversion.
    /// </summary>
    public class Approver
    {
        [JsonProperty("FullName")]
        public object FullName { get; set; }

        [JsonProperty("RoleName")]
        public string RoleName { get; set; }

        [JsonProperty("ConfiguredApprover")]
        public object ConfiguredApprover { get; set; }

        [JsonProperty("DateApprovedOrDenied")]
        public object DateApprovedOrDenied { get; set; }

        [JsonProperty("Approved")]
        public object Approved { get; set; }

        [JsonProperty("SortOrder")]
        public long SortOrder { get; set; }

        [JsonProperty("ReassignedDate")]
        public object ReassignedDate { get; set; }

        [JsonProperty("Notes")]
        public object Notes { get; set; }

        [JsonProperty("IsSkipped")]
        public bool IsSkipped { get; set; }

        [JsonProperty("Reason")]
        public object Reason { get; set; }

        [JsonProperty("ConfiguredApprovers")]
        public ConfiguredApprover[] ConfiguredApprovers { get; set; }
    }

    public class ConfiguredApprover
    {
        [JsonProperty("UserId")]
        public Guid UserId { get; set; }

        [JsonProperty("Reason")]
        public object Reason { get; set; }

        [JsonProperty("Skipped")]
        public bool Skipped { get; set; }

        [JsonProperty("DisplayName")]
        public string DisplayName { get; set; }
    }

    public class Canceler
    {
        [JsonProperty("FullName")]
        public string FullName { get; set; }

        [JsonProperty("DateCanceled")]
        public DateTimeOffset DateCanceled { get; set; }
    }

    /// <summary>
    /// One changed field. PropertyType decides whether values are decorated, and FriendlyName
    /// decides which symbol is used.
    /// </summary>
    public class PendingData
    {
        [JsonProperty("PendingDataUid")]
        public Guid PendingDataUid { get; set; }

        [JsonProperty("PendingDataKeyType")]
        public long PendingDataKeyType { get; set; }

        [JsonProperty("PendingDataKeyValue")]
        public Guid PendingDataKeyValue { get; set; }

        [JsonProperty("OldValue")]
        public string OldValue { get; set; }

        /// <summary>
        /// Reading this needs a non-null PropertyType. Only system.decimal, matched without regard
        /// to case, gets a symbol. Every other type returns OldValue as it is.
        /// </summary>
        public string OldValueFormatted { get { if (PropertyType.ToLower() == "system.decimal") { return FormattedOldValue(OldValue); } else { return OldValue; } } }

        private string FormattedOldValue(string OldValue)
        {
            // A non-null value gets a leading $ unless FriendlyName is exactly Percent, in which
            // case it gets a trailing %. So 1250.00 becomes $1250.00, 12.5 with Percent becomes
            // 12.5%, and null stays null. The parameter hides the property of the same name.
            OldValue = OldValue != null && FriendlyName != "Percent" ? "$" + OldValue : OldValue != null && FriendlyName == "Percent" ? OldValue + "%" : OldValue;
            return OldValue;
        }

        [JsonProperty("NewValue")]
        public string NewValue { get; set; }

        public string NewValueFormatted { get { if (PropertyType.ToLower() == "system.decimal") { return FormattedNewValue(NewValue); } else { return NewValue; } } }

        private string FormattedNewValue(string NewValue)
        {
            // Follows the same rule as the old value, so both sides of a row are decorated alike.
            NewValue = NewValue != null && FriendlyName != "Percent" ? "$" + NewValue : NewValue != null && FriendlyName == "Percent" ? NewValue + "%" : NewValue;
            return NewValue;
        }

        [JsonProperty("FriendlyName")]
        public string FriendlyName { get; set; }

        [JsonProperty("PropertyName")]
        public string PropertyName { get; set; }

        [JsonProperty("PropertyType")]
        public string PropertyType { get; set; }

        [JsonProperty("FriendlyOldValue")]
        public object FriendlyOldValue { get; set; }

        [JsonProperty("FriendlyNewValue")]
        public object FriendlyNewValue { get; set; }

        [JsonProperty("IsMasked")]
        public bool IsMasked { get; set; }
    }
}
