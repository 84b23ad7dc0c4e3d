using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace DralaVan.Modules.Pay.Models
{
    /// <summary>
    /// One direct deposit account of the employee (DirectDepositApi). The service fills the
    /// account fields; the display texts and pending flags are set by the view models.
    /// </summary>
    public class DirectDeposit
    {
        public Guid? EmployeeAccountMethodUID { get; set; }

        public string AccountUid { get; set; }

        public int ClientId { get; set; }

        public long? EmployeeUid { get; set; }

        public string BankName { get; set; }

        public string RoutingNumber { get; set; }

        public string AccountNumber { get; set; }

        public string MaskedAccountNumber { get; set; }

        /// <summary>
        /// "C" checking or "S" savings.
        /// </summary>
        public string AccountType { get; set; }

        /// <summary>
        /// "N" marks the net (remaining pay) account.
        /// </summary>
        public string DirectDepositType { get; set; }

        public string DeductionCode { get; set; }

        public decimal? Amount { get; set; }

        public decimal? Rate { get; set; }

        public string Frequency { get; set; }

        /// <summary>
        /// False for an inactive account.
        /// </summary>
        public bool Calculate { get; set; }

        public bool IsNet { get; set; }

        public bool IsNonPartialDD { get; set; }

        public bool IsOtherAccount { get; set; }

        public DateTime? EffectiveDate { get; set; }

        public string Notes { get; set; }

        [JsonIgnore]
        public string PayDetailsDisplayText { get; set; }

        [JsonIgnore]
        public bool HasPendingState { get; set; }

        [JsonIgnore]
        public bool HasUpdateAccountPendingState { get; set; } = true;

        [JsonIgnore]
        public string AccountStateHyperlinkText { get; set; }

        [JsonIgnore]
        public Guid? CheckpointInstanceUid { get; set; }
    }

    /// <summary>
    /// A titled group of direct deposit accounts (personal, other, inactive).
    /// </summary>
    public class CategorizedDirectDeposits : List<DirectDeposit>
    {
        public CategorizedDirectDeposits(string groupDisplayName)
        {
            GroupDisplayName = groupDisplayName;
        }

        public string GroupDisplayName { get; }

        public bool IsGroupDisplayNameVisible => !string.IsNullOrEmpty(GroupDisplayName);
    }

    /// <summary>
    /// A direct deposit change waiting for approval.
    /// </summary>
    public class DirectDepositPendingCheckpoint
    {
        public Guid? CheckpointInstanceUid { get; set; }

        public Guid? EmployeeAccountMethodUID { get; set; }

        /// <summary>
        /// "add", "update" or "delete".
        /// </summary>
        public string CommitOperation { get; set; }

        public bool IsProcessFlow { get; set; }

        public string BankName { get; set; }

        public string AccountType { get; set; }

        public string MaskedAccountNumber { get; set; }

        public string DirectDepositType { get; set; }

        public string DeductionCode { get; set; }
    }

    /// <summary>
    /// Request body for cancelling a pending change request.
    /// </summary>
    public class CancelChangeRequestPayload
    {
        public string Notes { get; set; }
    }

    /// <summary>
    /// The body of a 400 answer from the payroll services.
    /// </summary>
    public class PayErrorResponse
    {
        public string Message { get; set; }

        public PayErrorModelState ModelState { get; set; }
    }

    public class PayErrorModelState
    {
        public List<string> DirectDeposit { get; set; }

        public List<string> IsPayrunInProgress { get; set; }
    }
}
