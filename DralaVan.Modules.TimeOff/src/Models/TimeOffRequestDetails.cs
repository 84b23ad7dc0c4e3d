/*
 * Bindable, deserialized detail of one time-off request. Raw hours, balances, days and comments
 * come from JSON, and computed properties turn them into display text and flags for a view. Status
 * flags compare the Status string case-sensitively with fixed values, and several outputs build on
 * those flags: the canned response, whether a schedule clash is reported, and which labels appear.
 */
using System.Globalization;
using CommunityToolkit.Mvvm.ComponentModel;
using Newtonsoft.Json;
using DralaVan.Modules.TimeOff.Helpers;

namespace DralaVan.Modules.TimeOff.Models {
    public class TimeOffRequestDetails  : ObservableObject
    {
        [JsonProperty("employeeName")]
        public string EmployeeName { get; set; }

        [JsonProperty("totalHours")]
        public decimal TotalHours { get; set; }

        [JsonProperty("totalMinutes")]
        public int TotalMinutes { get; set; }

        /// <summary>
        /// Formats with en-US and at most two decimals, so 8.50 yields "8.5" followed by the
        /// total-hours label.
        /// </summary>
        public string TotalHoursFormatted => $"{TotalHours.ToString("#0.##", new CultureInfo("en-US")) ?? ""} {TextHelper.GetText("lblTotalHours")}";

        [JsonProperty("benefitCode")]
        public string BenefitCode { get; set; }

        [JsonProperty("benefitId")]
        public string BenefitId { get; set; }

        public string _benefitCodeFormatted;
        public string BenefitCodeFormatted {
            get => _benefitCodeFormatted;
            set => SetProperty(ref _benefitCodeFormatted, value);
        }

        [JsonProperty("availableBalance")]
        public double? AvailableBalance { get; set; }

        /// <summary>
        /// Shows "--" when no balance is present; otherwise at most two decimals in the current
        /// culture, for example 12.345 becomes "12.35" plus the hours label.
        /// </summary>
        public string AvailableBalanceFormatted {
            get {
                if (!AvailableBalance.HasValue) {
                    return "--";
                }

                return $"{AvailableBalance:##0.##} {TextHelper.GetText("lblHrs")}";
            }
        }

        [JsonProperty("availableHours")]
        public double AvailableHours { get; set; }

        public string AvailableHoursFormatted => $"{AvailableHours:##0.##} {TextHelper.GetText("lblHrs")}";

        [JsonProperty("newHours")]
        public double NewHours { get; set; }

        public string NewHoursFormatted => $"{NewHours:##0.##} {TextHelper.GetText("lblHrs")}";

        [JsonProperty("days")]
        public TimeOffDay[] Days { get; set; }

        /// <summary>
        /// Hidden only when exactly one day is present; a null or multi-day array keeps it visible.
        /// </summary>
        public bool IsTotalHoursFormattedVisible => !(Days != null && Days.Count() == 1);

        [JsonProperty("comments")]
        public TimeOffComment[] Comments { get; set; }

        /// <summary>
        /// Builds a new list sorted oldest first on every read; Comments must be set, because
        /// OrderBy on null throws.
        /// </summary>
        public List<TimeOffComment> CommentChain => new List<TimeOffComment>(Comments.OrderBy(c => c.TimeStamp));

        [JsonProperty("status")]
        public string Status { get; set; }

        [JsonProperty("statusUpdateDate")]
        public DateTime? StatusUpdateDate { get; set; }


        [JsonProperty("statusUpdatedByUserName")]
        public string StatusUpdatedByUserName { get; set; }

        [JsonProperty("overlaps")]
        public List<OverlappingTimeOffDetails> Overlaps { get; set; }

        [JsonProperty("schedules")]
        public List<ScheduleModel> Schedules { get; set; }

        /// <summary>
        /// Each check is an exact, case-sensitive match on the Status string; a value outside the
        /// listed strings makes every flag false.
        /// </summary>
        public bool IsStatusPending => Status == "Pending";
        public bool IsStatusApproved => (Status == "Approved" || Status == "Auto Approved");
        public bool IsStatusApprovedManually => Status == "Approved";
        public bool IsStatusAutoApproved => Status == "Auto Approved";
        public bool IsStatusDenied => (Status == "Denied" || Status == "Auto Denied");
        public bool IsStatusDeniedManually => Status == "Denied";
        public bool IsStatusAutoDenied => Status == "Auto Denied";
        public bool IsStatusCanceled => Status == "Canceled";
        public bool IsStatusPendingOrApproved => (Status == "Approved" || Status == "Auto Approved" || Status == "Pending");
        public bool IsStatusDeniedOrCanceled => (Status == "Canceled" || Status == "Denied" || Status == "Auto Denied");
        public bool IsStatusNoneOftheAbove => (Status == "AutoDeleted" || Status == "Removed"); 

        /// <summary>
        /// Pending gives the denial text, approved or auto-approved gives the cancel text, and any
        /// other status gives an empty string.
        /// </summary>
        public string CannedResponse => IsStatusPending
            ? TextHelper.GetText("lblDenialResponse")
            : IsStatusApproved
                ? TextHelper.GetText("lblCancelResponse")
                : string.Empty;

        /// <summary>
        /// Only pending or approved requests are checked, and then Days must be non-null; true when
        /// any day has a schedule.
        /// </summary>
        public bool IsScheduleClashing => (IsStatusPendingOrApproved) ? Days.Where(e => e.HasScheduleOnDay).FirstOrDefault() != null : false;

        /// <summary>
        /// Returns the newest comment whose Source is "Reviewer", wrapped in double quotes; for
        /// example, reviewer notes "ok" at 9:00 and "fine" at 10:00 yield "fine" in quotes. With no
        /// comments, or none from a reviewer, the no-notes label is quoted instead.
        /// </summary>
        public string ReviewerCommentsFormatted {
            get {
                var reviewercomments = "\"";
                string reviewerComments;
                if (this.Comments is not null && this.Comments.Any()) {

                    var reviewerComment = this.Comments.FirstOrDefault(e => e.Source == "Reviewer");
                    if (reviewerComment is not null)
                    {
                        reviewerComments = this.Comments.Where(e => e.Source == "Reviewer").OrderByDescending(o => o.TimeStamp).FirstOrDefault()?.Comment;
                    }
                    else
                    {
                        reviewerComments = TextHelper.GetText("lblNoNotes");
                    }   
                }
                else
                {
                    reviewerComments = TextHelper.GetText("lblNoNotes");
                }

                return reviewercomments + reviewerComments + '\"';
            }
        }
    }
}
