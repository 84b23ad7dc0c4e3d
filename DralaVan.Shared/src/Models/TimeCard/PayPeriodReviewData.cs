/*
 * Holds one employee's pay-period review as deserialized from JSON and derives the totals, counts
 * and display strings that a time-card screen binds to. Every derived property of
 * PayPeriodReviewData is recomputed from the raw lists on each read and nothing is cached, so a
 * change to HourDetails, OtherPayDetails or ExceptionDetails shows on the next read. Hour and
 * other-pay earnings arrive grouped per department and are rolled up by earning code across
 * departments before being summed. The remaining classes are the nested payload shapes, exception
 * occurrences with their action labels, time-off summaries, and TimeCardInfo/TimeCardDayInfo,
 * which pair this review data with employee details.
 */
using Newtonsoft.Json;
using DralaVan.Shared.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DralaVan.Shared.Models.TimeCard
{
	public class PayPeriodReviewData
    {
		private DateTime _startDate;
		private DateTime _endDate;
		/// <summary>
		/// The getter converts the stored value to UTC and then drops the time, so it can return a
		/// different day than was set. For example, a Local value of 22:00 in a zone five hours
		/// behind UTC becomes 03:00 UTC the next day. ToUniversalTime treats Unspecified values as
		/// local. The setter stores the value unchanged.
		/// </summary>
		public DateTime StartDate {
			get => _startDate.ToUniversalTime().Date;
			set => _startDate = value;
		} 
		/// <summary>
		/// Uses the same UTC conversion and date truncation as StartDate, so both ends of the
		/// period fall on UTC calendar days.
		/// </summary>
		public DateTime EndDate {
			get => _endDate.ToUniversalTime().Date;
			set => _endDate = value;
		}
		public long PayGroupUid { get; set; }
		public bool CanTimeCardBeApproved { get; set; }

		public bool TimeCardNeedsApporval { get; set; }
		/// <summary>
		/// True only when the time card needs approval and the viewer can approve it; if either
		/// flag is false, approval is off.
		/// </summary>
		public bool IsTimeCardApprovalEnabled => TimeCardNeedsApporval && CanTimeCardBeApproved;

		[JsonProperty("HourDetails")]
        public List<DepartmentHourEarning> HourDetails {get;set;}

        [JsonProperty("OtherPayDetails")]
        public List<DepartmentOtherPayEarning> OtherPayDetails {get;set;}

        [JsonProperty("MissedPunchDetail")]
        public List<PunchData> MissedPunchDetails {get;set;}

		[JsonProperty("ExceptionDetails")] 
		public List<TimeCardExceptionOccurrence> ExceptionDetails { get; set; }

        [JsonProperty("TimeCardApprovalHistory")]
        public List<TimeCardApprovalData> TimeCardApprovalHistory { get; set; }

        public TimeCardApprovalResponse TimeCardPostApprovalResponse { get; set; }

        [JsonProperty("TimeOffRequestSummaryForEmployee")]
        public List<TimeOffRequestSummary> TimeOffRequestSummaryForEmployee { get; set; }

		[JsonProperty("ApprovalVerbiage")]
		public string ApprovalVerbiage { get; set; }

		/// <summary>
		/// Filters ExceptionDetails to critical occurrences sorted by Date, building a new list on
		/// each read. It returns null when ExceptionDetails is null.
		/// </summary>
		public List<TimeCardExceptionOccurrence> CriticalExceptions =>
			ExceptionDetails?.Where(x => x.IsCritical).OrderBy(x => x.Date)?.ToList();

		/// <summary>
		/// Falls back to 0 when the list is null or empty, so a null ExceptionDetails counts as
		/// zero. Each read evaluates CriticalExceptions up to twice, and each evaluation re-filters
		/// the source list.
		/// </summary>
		public int NumberOfCriticalExceptions => CriticalExceptions?.Count > 0 ? CriticalExceptions?.Count ?? 0 : 0;

		/// <summary>
		/// Only a count above 1 selects the plural resource text, so 0 and 1 both use the singular.
		/// Three critical exceptions give "3 " plus the CriticalExceptions text; none gives "0 "
		/// plus the CriticalException text.
		/// </summary>
		public string CriticalExceptionsDisplay => $"{NumberOfCriticalExceptions} " +
		                                    $"{(NumberOfCriticalExceptions > 1 ? ResourceHelper.GetText("CriticalExceptions") : ResourceHelper.GetText("CriticalException"))}";


		/// <summary>
		/// The complement of CriticalExceptions: the non-critical occurrences sorted by Date, or
		/// null when ExceptionDetails is null.
		/// </summary>
		public List<TimeCardExceptionOccurrence> NonCriticalExceptions =>
			ExceptionDetails?.Where(x => !x.IsCritical).OrderBy(x => x.Date)?.ToList();

		public int NumberOfNonCriticalExceptions => NonCriticalExceptions?.Count > 0 ? NonCriticalExceptions?.Count ?? 0 : 0;

		/// <summary>
		/// Follows the same rule as CriticalExceptionsDisplay: the plural text appears only for
		/// counts above 1.
		/// </summary>
		public string NonCriticalExceptionsDisplay => $"{NumberOfNonCriticalExceptions} " +
		                                    $"{(NumberOfNonCriticalExceptions > 1 ? ResourceHelper.GetText("NonCriticalExceptions") : ResourceHelper.GetText("NonCriticalException"))}";


        /// <summary>
        /// Passes MissedPunchDetails through unchanged, so the count below is 0 when that list is
        /// null.
        /// </summary>
        public List<PunchData> MissedPunches => MissedPunchDetails;
        public int NumberOfMissedPunches => MissedPunches?.Count ?? 0;
		/// <summary>
		/// Uses the singular request text for 0 and 1 and the plural text for anything larger.
		/// </summary>
		public string MissedPunchesDisplay => $"{NumberOfMissedPunches} " +
											$"{(NumberOfMissedPunches > 1 ? ResourceHelper.GetText("MissedPunchRequests") : ResourceHelper.GetText("MissedPunchRequest"))}";


		/// <summary>
		/// Formats both dates with the full month name and joins them with an en dash. The getters
		/// have already truncated both dates, so no time appears.
		/// </summary>
		public string FormattedStartEndDate => StartDate.ToString("MMMM d, yyyy") + " – " + EndDate.ToString("MMMM d, yyyy");

		public int NumberOfTimeOffRequests => TimeOffRequestSummaryForEmployee?.Count ?? 0;

		/// <summary>
		/// RolledUpEarningCodes never returns null, so a missing HourDetails sums to 0 here.
		/// </summary>
		public double TotalHours => RolledUpEarningCodes.Sum(x => x.Total);
		/// <summary>
		/// PayItemsList is null when OtherPayDetails is null, and the null-coalescing turns that
		/// case into 0.
		/// </summary>
		public decimal TotalPayItems => PayItemsList?.Sum(x => x.Total) ?? 0;

		/// <summary>
		/// Both flags require a strictly positive total, so entries that net to zero or below
		/// report no hours or pay items.
		/// </summary>
		public bool HasAnyHours => TotalHours > 0;
		public bool HasAnyPayItems => TotalPayItems > 0;

		/// <summary>
		/// Shows two decimal places in the current culture's number format, so 12.5 hours displays
		/// as 12.50.
		/// </summary>
		public string FormattedTotalHours => $"{TotalHours:0.00}";
		public string FormattedTotalPayItems => $"{TotalPayItems:0.00}";

        /// <summary>
        /// Merges every department's hour earnings into one entry per earning code. Department A
        /// with REG 8.0 and department B with REG 4.5 and OT 1.25 yield REG with Total 12.5 and
        /// TotalString "12.50", then OT with 1.25. Groups keep the order in which each code first
        /// appears, and the description comes from the first occurrence. Deduction, PayCategory and
        /// DisplayHhMm are not carried over, so they keep their defaults.
        /// </summary>
        public List<HourEarning> RolledUpEarningCodes 
        {
            get
            {
                List<Tuple<string, string, double, string>> eCodes = new List<Tuple<string, string, double, string>>();
                // A null HourDetails is replaced by an empty list, so the result is an empty list
                // rather than null.
                foreach(var earning in this.HourDetails ?? new List<DepartmentHourEarning>())
                {
                    foreach(var eCode in earning.HourEarnings)
                    {
                        // The per-entry TotalString built here is replaced by the grouped sum's
                        // string below.
                        eCodes.Add(new Tuple<string, string, double, string>(eCode.EarningCode, eCode.EarningCodeDescription, eCode.Total, $"{eCode.Total:0.00}"));
                    }
                }
                var finalList = eCodes.Select(item => new HourEarning()
                    {
                        EarningCode = item.Item1, EarningCodeDescription = item.Item2, Total = item.Item3, 
                        TotalString = item.Item4
                    }
                ).GroupBy(l => l.EarningCode)  
                .Select(grp => new HourEarning () 
                { 
                    EarningCode = grp.Key,EarningCodeDescription = grp.First().EarningCodeDescription, 
                    Total = grp.Sum(a=>a.Total), TotalString = $"{grp.Sum(a=>a.Total):0.00}"
                }).ToList();
                return finalList;
            }
        }

        /// <summary>
        /// Rolls up other-pay totals by earning code the same way RolledUpEarningCodes does, but on
        /// decimal totals. Unlike that property, it returns null rather than an empty list when
        /// OtherPayDetails is null.
        /// </summary>
        public List<OtherPayEarning> PayItemsList 
        {
            get
            {
                List<OtherPayEarning> finalList = null;

                if (OtherPayDetails != null)
                {
                    List<Tuple<string, string, decimal, string>> otherPayECodes = new List<Tuple<string, string, decimal, string>>();
                    foreach (var earning in this.OtherPayDetails)
                    {

                        foreach (var opCode in earning.OtherPayEarnings)
                        {
                            otherPayECodes.Add(new Tuple<string, string, decimal, string>(opCode.EarningCode,
                                                                                        opCode.EarningCodeDescription, opCode.Total,
                                                                                        $"{opCode.Total:0.00}"));
                        }
                    }

                    finalList = otherPayECodes.Select(item => new OtherPayEarning()
                    {
                        EarningCode = item.Item1,
                        EarningCodeDescription = item.Item2,
                        Total = item.Item3,
                        TotalString = item.Item4
                    }
                        ).ToList();
                        // Regroups the flattened list by EarningCode, summing totals and taking
                        // the first description per code, so a code reported by several
                        // departments appears once.
                        finalList = finalList.GroupBy(l => l.EarningCode)
                    .Select(grp => new OtherPayEarning()
                    {
                        EarningCode = grp.Key,
                        EarningCodeDescription = grp.First().EarningCodeDescription,
                        Total = grp.Sum(a => a.Total),
                        TotalString = $"{grp.Sum(a => a.Total):0.00}"
                    }).ToList();
                }
                return finalList;
            }
        }
    }

    /// <summary>
    /// One earning-code line of hours; the rolled-up Totals of these lines sum to TotalHours.
    /// </summary>
    public class HourEarning
    {
        public string EarningCode {get;set;}
        public string EarningCodeDescription {get;set;}
        public double Total {get;set;}
        public int Deduction {get;set;}
        public string PayCategory {get;set;}
        public bool DisplayHhMm {get;set;}

        public string TotalString {get;set;}
    }

    /// <summary>
    /// One department's hour earnings as they arrive in HourDetails; the roll-up in
    /// PayPeriodReviewData reads only HourEarnings.
    /// </summary>
    public class DepartmentHourEarning
    {
        public double? DepartmentCode {get;set;}
        public string DepartmentName {get;set;}
        public long? DepartmentUid {get;set;}
        public string LaborCodes {get;set;}
        public List<HourEarning> HourEarnings {get;set;}
        public double TotalHourEarnings {get;set;}
        public string ToTotalHourEarningsString {get;set;}
        public string DepartmentLabel {get;set;}

        public string Allocation {get;set;}
        public bool DisplayHhMm {get;set;}
        public string TotalHourEarningsHHMMFormat {get;set;}
    }

    /// <summary>
    /// One department's other-pay earnings as they arrive in OtherPayDetails; PayItemsList reads
    /// only OtherPayEarnings.
    /// </summary>
    public class DepartmentOtherPayEarning
    {
        public decimal? DepartmentCode {get;set;}
        public string DepartmentName {get;set;}
        public long? DepartmentUid {get;set;}
        public string LaborCodes {get;set;}
        public List<OtherPayEarning> OtherPayEarnings {get;set;}
        public decimal TotalOtherPayEarnings {get;set;}

        public string ToTotalOtherPayEarningsString {get;set;}

        public string DepartmentLabel {get;set;}

        public string Allocation {get;set;}
        public bool DisplayHhMm {get;set;}
        public string TotalOtherPayEarningsHHMMFormat {get;set;}
    }

    /// <summary>
    /// An other-pay line whose Total is a decimal, unlike HourEarning's double; the rolled-up sums
    /// feed TotalPayItems.
    /// </summary>
    public class OtherPayEarning
    {
        public string EarningCode {get;set;}
        public string EarningCodeDescription {get;set;}
        public decimal Total {get;set;}
        public int Deduction {get;set;}
        public string PayCategory {get;set;}
        public bool DisplayHhMm {get;set;}
        public string TotalString {get;set;}
    }
    /// <summary>
    /// One time-card exception occurrence; IsCritical decides which review list it joins and which
    /// action label it shows.
    /// </summary>
    public class TimeCardExceptionOccurrence
	{
		public int? ClientId { get; set; } = 0;
		public Guid Id { get; set; }
		public long EmployeeUid { get; set; }
		public Guid PunchProcessSetId { get; set; }
		public Guid TimeCardExceptionId { get; set; }
		public DateTime Date { get; set; }
		/// <summary>
		/// Short month/day/two-digit-year text; FormattedDate below adds the weekday and the full
		/// month name.
		/// </summary>
		public string DisplayDate => Date.ToString("MM/dd/yy");

		public string FormattedDate => Date.ToString("dddd MMMM dd, yyyy") ?? "";

		public Guid? PunchId { get; set; }

		public string Exception { get; set; }

		public bool IsCritical { get; set; }

		public string Description { get; set; }

		public byte? Category { get; set; }

		public bool IsEdited { get; set; }

		public DateTime? IsEditedDate { get; set; }

		/// <summary>
		/// Reading this property has a side effect: when IsEditedDate is null, it is set to
		/// DateTime.Now, and later reads return that stored time. " EST " is literal text placed
		/// between the 12-hour time and the short date; no time-zone conversion is applied.
		/// </summary>
		public string DisplayIsEditedDate {
			get {
				IsEditedDate ??= DateTime.Now;

				return IsEditedDate.Value.ToString("hh:mm tt") + " EST " + IsEditedDate.Value.ToString("MM/dd/yy");
			}
		}


		/// <summary>
		/// Non-critical occurrences get the Acknowledge text and critical ones get View.
		/// </summary>
		public string ExceptionAcknowledgeText
		{
			get { 
				if (!IsCritical)
				{
					return ResourceHelper.GetText("Acknowledge");
				}
				return ResourceHelper.GetText("View");
			}
		}

		/// <summary>
		/// Matches ExceptionAcknowledgeText, except that a critical occurrence whose Exception is
		/// "missed punch" gets AddPunch instead of View. The comparison ignores case because of
		/// ToLower.
		/// </summary>
		public string MissedPunchActionText
		{
			get {
				if (!IsCritical)
				{
					return ResourceHelper.GetText("Acknowledge");
				}

				//Only for the active Missed Punch exception 
				if (Exception.ToLower() == "missed punch")
				{
					return ResourceHelper.GetText("AddPunch");
				}

				//Only for other critical exceptions
				return ResourceHelper.GetText("View");
			}
		}
		public string Note { get; set; }

		public int? Points { get; set; } = 0;

		public short? ExceptionMinutes { get; set; }

		public Guid? ReasonCategoryId { get; set; }

		public Guid? TimeCardExceptionPolicyId { get; set; }

		public DateTime? PayPeriodStartDate { get; set; }

		public DateTime? PayPeriodEndDate { get; set; }

		public string Status { get; set; }

		public bool IsRecalculationRunning { get; set; }

		public decimal? PointsAwarded { get; set; }

		public string PointsDescription { get; set; }

		public string ReasonCategoryName { get; set; }

		public long? SupervisorEmpUID { get; set; }

		public Guid? SupervisorUserId { get; set; }

		public int? ReasonCodeAssociationCount { get; set; }
	}
	/// <summary>
	/// Pairs an occurrence id with its exception minutes on their own.
	/// </summary>
	public class TimeCardOccurrenceExceptionMinutes
	{
		public Guid OccurrenceId { get; set; }
		public short? ExceptionMinutes { get; set; }
	}

	/// <summary>
	/// One time-off request as listed in TimeOffRequestSummaryForEmployee, with display helpers for
	/// its date range and hours.
	/// </summary>
	public class TimeOffRequestSummary
	{
		public Guid TimeOffRequestId { get; set; }

		public string BenefitId { get; set; }

		public string BenefitCode { get; set; }

		public string StatusCode { get; set; }

		public DateTime CreateDate { get; set; }

		public DateTime FromDate { get; set; }

		public DateTime ToDate { get; set; }

		public string DisplayTimeOffDates
		{
			get
			{
				// Same-day detection compares both day-of-year and year and ignores the time of
				// day. A one-day request shows a single date, and any longer span shows a from–to
				// range.
				if (FromDate.DayOfYear == ToDate.DayOfYear && FromDate.Year == ToDate.Year)
				{
					return FromDate.ToString("MMM dd, dddd");
				}
				return FromDate.ToString("ddd, MMM dd") + " – " + ToDate.ToString("ddd, MMM dd");
			}
		}

		public decimal TotalHours { get; set; }

		public string FormattedTotalHours => $"{TotalHours:0.00}";

		public DateTime? StatusUpdateTime { get; set; }

		public PersonName StatusUpdateByEmployee { get; set; }

		public PersonName StatusUpdateByUser { get; set; }

		public bool IsAbsenceEntry { get; set; }

		public PersonName CreatedByEmployee { get; set; }

		public PersonName CreatedByUser { get; set; }

		public string StatusFormatted { get; set; }
	}

	/// <summary>
	/// A TimeCardInfo narrowed to a single work day.
	/// </summary>
	public class TimeCardDayInfo : TimeCardInfo
	{
		public DateTime WorkDate { get; set; }

		public TimeCardDayInfo() : base()
		{
		}

		/// <summary>
		/// Copies only the names, EmployeeUid, PayPeriodReviewData and IsCurrentPayPeriod from the
		/// source, and WorkDate keeps its default. The review data object is shared by reference,
		/// not cloned.
		/// </summary>
		public TimeCardDayInfo(TimeCardInfo timeCardInfo)
		{
			FirstName = timeCardInfo.FirstName;
			LastName = timeCardInfo.LastName;
			EmployeeUid = timeCardInfo.EmployeeUid;
			PayPeriodReviewData = timeCardInfo.PayPeriodReviewData;
			IsCurrentPayPeriod = timeCardInfo.IsCurrentPayPeriod;
		}
	}

	/// <summary>
	/// Employee details extended with the pay period's review data, whether it is the current
	/// period, and HasApproveTimeCard.
	/// </summary>
	public class TimeCardInfo : ManageEmployees.EmployeeInfo
	{
		public bool HasApproveTimeCard { get; set; }
		public PayPeriodReviewData PayPeriodReviewData { get; set; }
		public bool IsCurrentPayPeriod { get; set; }

		public TimeCardInfo() : base()
		{
		}
	}
    
	/// <summary>
	/// Name parts of the employee or user who created or last updated a time-off request.
	/// </summary>
	public class PersonName
	{
		public string FirstName { get; set; }
		public string LastName { get; set; }
		public string MiddleName { get; set; }
	}
}
