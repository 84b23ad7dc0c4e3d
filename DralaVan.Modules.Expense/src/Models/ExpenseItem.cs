/*
 * Defines the observable data models for expense items and expense reports, plus their supporting
 * lists, menu entries, policies and owners. For each field marked ObservableProperty, the MVVM
 * toolkit generates a public property that raises change notifications for bindings; plain
 * auto-properties raise none. ExpenseItem derives its policy colour and its warn and block flags
 * from ViolationType. ExpenseReport derives display text and image flags from Status. These
 * derived values change only when the driving property is set, or for ExpenseReport, when the
 * indicator is read.
 */
using System;
using System.Collections.Generic;
using CommunityToolkit.Mvvm.ComponentModel;
using DralaVan.Shared.Helpers;

using Microsoft.Maui.Graphics;

namespace DralaVan.Modules.Expense.Models
{
    public partial class ExpenseItem : ObservableObject
    {
        public int ExpenseItemID { get; set; }
        /// <summary>
        /// This is nullable, so a top-level item can have no parent id. The same ExpenseItem type
        /// also appears in ExpenseItems, which lets items nest.
        /// </summary>
        public int? Parent_ExpenseItemID { get; set; }
        public DateTime Date { get; set; }
        public string Description { get; set; }
        public int Category_CategoryID { get; set; }
        public double Price { get; set; }
        public string Currency { get; set; }
        public string Note { get; set; }

        public List<ReceiptImage> ReceiptImages { get; set; }
        public string TaxType { get; set; }
        public double TaxPrice { get; set; }
        public string ProjectCodesStr { get; set; }
        public string CategoryExtraInfoStr { get; set; }
        public string CategoryDataJson { get; set; }
        /// <summary>
        /// The "/" in the pattern is the current culture's date separator, so the separator can
        /// differ by culture while month, day and four-digit year keep this order.
        /// </summary>
        public string ExpenseDate => Date.ToString("MM/dd/yyyy");

        [ObservableProperty]
        public string _reimbursableExpense;

        [ObservableProperty]
        public bool _isReimbursableExpense;

        [ObservableProperty]
        public bool _isReceiptAvailable;

        [ObservableProperty]
        public bool _isNoteAvailable;

        [ObservableProperty]
        private bool _isExpenseItemEditable;

        [ObservableProperty]
        private Category _categoryItem;

        [ObservableProperty]
        private string _categoryDisplayName;

        public Dictionary<string, Dictionary<string, double>> Conversion { get; set; }

        public bool AllowBillable { get; set; }

        public bool BillableExpense { get; set; }

        public bool CompanyExpense { get; set; }
        public bool IsItemized { get; set; }
        public List<ExpenseItem> ExpenseItems { get; set; }

        public List<ProjectCode> ProjectCodes { get; set; }
        public int ExpenseReport_ExpenseReportId { get; set; }

        private PolicyViolationType _violationType;
        /// <summary>
        /// Setting this recomputes PolicyViolationColour, IsPolicyBlock and IsPolicyWarn before
        /// storing the value, so the colour and flags follow the last assigned type.
        /// </summary>
        public PolicyViolationType ViolationType
        {
            get { return _violationType; }
            set
            {
                // block maps to the Red300 resource colour, warn maps to Yellow300, and every
                // other value maps to plain white.
                switch (value)
                {
                    case PolicyViolationType.block:
                        PolicyViolationColour = ResourceHelper.GetColor("Red300");
                        break;
                    case PolicyViolationType.warn:
                        PolicyViolationColour = ResourceHelper.GetColor("Yellow300");
                        break;
                    default:
                        PolicyViolationColour = Colors.White;
                        break;
                }

                IsPolicyBlock = value == PolicyViolationType.block;
                IsPolicyWarn = value == PolicyViolationType.warn;

                // SetProperty raises a change notification for ViolationType only when the value
                // differs, but the derived colour and flags above are reassigned on every set.
                SetProperty(ref _violationType, value);
            }
        }

        /// <summary>
        /// The ViolationType setter writes this generated property, so a direct assignment is
        /// overwritten by the next ViolationType assignment.
        /// </summary>
        [ObservableProperty]
        public Color _policyViolationColour;

        [ObservableProperty]
        public bool _isPolicyWarn;

        [ObservableProperty]
        public bool _isPolicyBlock;

    }

    
    public class UnattachedExpenses
    {
        public List<ExpenseItem> Expenses { get; set; }
        public List<ExpenseReport> DraftReports { get; set; }

        public List<ProjectCode> ProjectCodes { get; set; }
    }

    public class WarningViolationMessage
    {
        public string Message { get; set; }
        public bool IsBlockingViolation { get; set; }
        /// <summary>
        /// This colour is resolved from the shared resource lookup each time a message is
        /// constructed, and callers may replace it afterwards.
        /// </summary>
        public Color BackgroundColor { get; set; } = ResourceHelper.GetColor("Yellow100");
    }

    public class ExpenseMenuItemModel
    {
        public string Name { get; set; }
        public string DisplayName { get; set; }
        public string Description { get; set; }
        public string Image { get; set; }
        public bool ShowBadgeCount { get; set; }
        public string BadgeCountText { get; set; }
        /// <summary>
        /// Entries are visible unless a caller sets this to false.
        /// </summary>
        public bool IsVisible { get; set; } = true;
        public Enums.ExpenseMenu ExpenseMenuFeature { get; set; }
    }


    public class ExpensePolicy
    {
        public int GlobalExpensePolicyID { get; set; }
        public string Scope { get; set; }
        public string Value { get; set; }
        public string Currency { get; set; }
        /// <summary>
        /// This is stored as a raw integer, unlike the PolicyViolationType enum used on ExpenseItem
        /// and ExpenseReport.
        /// </summary>
        public int ViolationType { get; set; }
        public int? ApplyTo_UserGroupID { get; set; }
        public object Company { get; set; }
        public UserGroup UserGroup { get; set; }
        public bool IsEdited { get; set; }
        public bool IsDeleted { get; set; }
        public int? id { get; set; }
        public int? Category_CategoryID { get; set; }
        public Category Category { get; set; }
        public string Quantum { get; set; }
        public int? SubCategoryID { get; set; }
    }

    public class OwnerName
    {
        public Guid UserID { get; set; }
        public string Username { get; set; }
        public string Firstname { get; set; }
        public string Lastname { get; set; }
        public string Fullname { get; set; }
        public string Email { get; set; }
    }

    public partial class ExpenseReport : ObservableObject
    {
        [ObservableProperty]
        private string _title;

        [ObservableProperty]
        private string _description;
        public int ReportId { get; set; }
        public object CustomId { get; set; }
        public string Owner { get; set; }
        public OwnerName OwnerName { get; set; }
        public bool TitleReadonly { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        /// <summary>
        /// Both date strings use the same month/day/four-digit-year pattern as
        /// ExpenseItem.ExpenseDate.
        /// </summary>
        public string ReportstartDate => StartDate.ToString("MM/dd/yyyy");
        public string ReportEndDate => EndDate.ToString("MM/dd/yyyy");
        public DateTime DateCreated { get; set; }
        public DateTime DateModified { get; set; }
        public ReportStatus Status { get; set; }
        public object StatusNote { get; set; }
        public double Total { get; set; }
        public double OwnerTotal { get; set; }
        public double CompanyTotal { get; set; }
        /// <summary>
        /// This is a fixed value, so every report shows USD; no expense currency is consulted.
        /// </summary>
        public object Currency => "USD";

        public int ExpenseCount { get; set; }

        /// <summary>
        /// The generated Expenses property notifies only when the whole list is replaced. Adding
        /// items to the list or removing them raises no notification.
        /// </summary>
        [ObservableProperty]
        private List<ExpenseItem> expenses;
        public long DepartmentUid { get; set; }
        public string SubmittedBy { get; set; }
        public PolicyViolationType PolicyStatus { get; set; }
        public List<ProjectCode> ProjectCodes { get; set; }
        public ReportStage Stage { get; set; }

        /// <summary>
        /// Returns false for draft and approved reports and true for every other status, including
        /// any value outside the enum's named members, which falls to the default branch.
        /// </summary>
        public bool StatusState
        {
            get
            {
                switch (Status)
                {
                    case ReportStatus.draft:
                    case ReportStatus.approved:
                        return false;
                    default:
                        return true;
                }
            }
        }

        /// <summary>
        /// Reading this property has side effects. For denied and withdrawn it sets the two image
        /// flags so that exactly one is true, while other statuses leave both flags as they were.
        /// Status values without a named member fall back to the Draft text.
        /// </summary>
        public string ReportStatusIndicator
        {
            get
            {
                switch (Status)
                {
                    case ReportStatus.draft:
                        return Helpers.TextHelper.GetText("Draft");
                    case ReportStatus.denied:
                        WithdrawImageStatus = false;
                        DeniedImageStatus = true;
                        return Helpers.TextHelper.GetText("Denied");
                    case ReportStatus.submitted:
                        return Helpers.TextHelper.GetText("Submitted");
                    case ReportStatus.withdrawn:
                        WithdrawImageStatus = true;
                        DeniedImageStatus = false;
                        return Helpers.TextHelper.GetText("Withdrawn");
                    case ReportStatus.edited:
                        return Helpers.TextHelper.GetText("Edited");
                    case ReportStatus.approved:
                        return Helpers.TextHelper.GetText("Approved");
                    case ReportStatus.fullyApproved:
                        return Helpers.TextHelper.GetText("FullyApproved");
                    case ReportStatus.deleted:
                        return Helpers.TextHelper.GetText("Deleted");
                    case ReportStatus.exported:
                        return Helpers.TextHelper.GetText("Exported");
                    case ReportStatus.paid:
                        return Helpers.TextHelper.GetText("Paid");
                    case ReportStatus.fullyReviewed:
                        return Helpers.TextHelper.GetText("FullyReviewed");
                    default:
                        return Helpers.TextHelper.GetText("Draft");
                }
            }
        }

        /// <summary>
        /// Within this class both flags are set only in the ReportStatusIndicator getter, so they
        /// reflect the status as of that property's last read.
        /// </summary>
        [ObservableProperty]
        private bool _deniedImageStatus;

        [ObservableProperty]
        private bool _withdrawImageStatus;

        /// <summary>
        /// Member order defines the underlying integers, from draft as 0 to fullyReviewed as 10, so
        /// reordering the members changes the numeric value of each status.
        /// </summary>
        public enum ReportStatus
        {
            draft,
            submitted,
            withdrawn,
            edited,
            approved,
            denied,
            fullyApproved,
            deleted,
            exported,
            paid,
            fullyReviewed
        }

        /// <summary>
        /// As with ReportStatus, values are numbered by position, with inProgress as 0.
        /// </summary>
        public enum ReportStage
        {
            inProgress,
            inApproval,
            historical,
            toReview,
            reviewed
        }
    }
}
