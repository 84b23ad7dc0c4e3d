/*
 * Describes a client's pay period review as a list of employees, each with a current and a
 * previous TimeCardPayPeriod. Each period holds exception, missed punch and approval data, and
 * derives the display text and visibility flags from it. The visibility flags only turn on for a
 * period whose IsSelected is true.
 */
namespace DralaVan.Shared.Models.TimeCard
{
    public class PayPeriodReviewModel
    {
        public int ClientId { get; set; }
        public int TotalEmployeeCount { get; set; }
        public List<EmployeePayPeriodReview> EmployeePayPeriodReviews { get; set; }
    }

    public class EmployeePayPeriodReview
    {
        public long EmployeeUId { get; set; }
        public int ClientId { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string? MiddleName { get; set; }
        public TimeCardPayPeriod CurrentPayPeriod { get; set; }
        public TimeCardPayPeriod PreviousPayPeriod { get; set; }

        #region DisplayProperties

        /// <summary>
        /// Null names become empty through the null-conditional Trim, so a null FirstName with
        /// LastName "Doe" gives " Doe" with a leading space.
        /// </summary>
        public string NameFormatted => $"{FirstName?.Trim()} {LastName?.Trim()}";
        public string FormatedEEInfo => $"Client ID: {ClientId}";

        #endregion
    }

    public class TimeCardPayPeriod
    {
        /// <summary>
        /// Each of the four flags it combines also requires IsSelected, so an unselected period is
        /// never visible, whatever its counts.
        /// </summary>
        public bool IsVisible => NeedsApprovalVisible || NonCriticalExceptionsVisible || CriticalExceptionsVisible || MissedPunchRequestsVisible;
        public bool IsSelected { get; set; }
        public int NumberOfMissedPunchesRequests { get; set; }
        public int NumberOfCriticalExceptions { get; set; }
        public int NumberOfNonCriticalExceptions { get; set; }
        public int NumberOfNeedsApproval { get; set; }
        public string NonCriticalExceptionsDisplay
        {
            get
            {
                // Zero or negative counts give an empty string, so "0" is never shown; the Visible
                // flags below rely on that empty string.
                if (NumberOfNonCriticalExceptions > 0)
                {
                    return $"{NumberOfNonCriticalExceptions}";
                }
                else
                    return string.Empty;
            }
        }
        public string CriticalExceptionsDisplay
        {
            get
            {
                if (NumberOfCriticalExceptions > 0)
                {
                    return $"{NumberOfCriticalExceptions}";
                }
                else
                    return string.Empty;
            }
        }
        public string MissedPunchRequestsDisplay
        {
            get
            {
                if (NumberOfMissedPunchesRequests > 0)
                {
                    return $"{NumberOfMissedPunchesRequests}";
                }
                else
                    return string.Empty;
            }
        }
        /// <summary>
        /// Visible only when the count is above zero and the period is selected. For example, 3
        /// non-critical exceptions with IsSelected false gives false.
        /// </summary>
        public bool NonCriticalExceptionsVisible => !string.IsNullOrEmpty(NonCriticalExceptionsDisplay) && IsSelected;
        public bool CriticalExceptionsVisible => !string.IsNullOrEmpty(CriticalExceptionsDisplay) && IsSelected;
        public bool MissedPunchRequestsVisible => !string.IsNullOrEmpty(MissedPunchRequestsDisplay) && IsSelected;
        public bool NeedsApprovalVisible => NeedsApproval != null && NeedsApproval != false ? IsSelected : false;

        /// <summary>
        /// The backing field can hold null, but the getter below never hands that null out.
        /// </summary>
        private bool? _needsApproval;

        /// <summary>
        /// Reading collapses null to false, so setting null reads back as false and only a stored
        /// true reads as true.
        /// </summary>
        public bool? NeedsApproval { get => _needsApproval == true; set => _needsApproval = value; }

        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
    }
}
