/*
 * A request summary read through System.Text.Json attributes, plus read-only properties that
 * format its dates, hours and status for display. Each date formatter uses
 * CultureInfo.DefaultThreadCurrentUICulture and shows a range when FromDate differs from ToDate,
 * otherwise a single day. TimeOffDate, HoursTaken, TimeOffBenefitCode and TimeOffToDate only
 * re-expose stored values under other names.
 */
using System.Globalization;
using System.Text.Json.Serialization;
using Humanizer;
using DralaVan.Modules.TimeOff.Enums;
using DralaVan.Modules.TimeOff.Helpers;

namespace DralaVan.Modules.TimeOff.Models;

public class TimeOffRequestSummary
{
    /// <summary>
    /// Gives the abbreviated weekday, abbreviated month, two-digit day and four-digit year; it is
    /// used only for range ends.
    /// </summary>
    private const string _dateFormat = "ddd MMM dd, yyyy";
    /// <summary>
    /// Gives the full weekday name, abbreviated month and day, with no year.
    /// </summary>
    private const string _newTimeOffDateFormat = "dddd, MMM dd";
    /// <summary>
    /// Compared with the upper-cased status to decide whether the approval suffix is added.
    /// </summary>
    private const string PENDING = "PENDING";

    [JsonPropertyName("timeOffRequestId")]
    public Guid TimeOffRequestId { get; set; }

    [JsonPropertyName("benefitId")]
    public string BenefitId { get; set; }

    [JsonPropertyName("benefitIdFormatTypeId")]
    public BenefitIdFormatType BenefitIdFormatTypeId { get; set; }

    [JsonPropertyName("benefitCode")]
    public string BenefitCode { get; set; }

    [JsonPropertyName("statusCode")]
    public string StatusCode { get; set; }

    [JsonPropertyName("createDate")]
    public DateTime CreateDate { get; set; }

    [JsonPropertyName("fromDate")]
    public DateTime FromDate { get; set; }

    [JsonPropertyName("toDate")]
    public DateTime ToDate { get; set; }

    [JsonPropertyName("totalHours")]
    public decimal TotalHours { get; set; }

    [JsonPropertyName("statusUpdateTime")]
    public DateTime? StatusUpdateTime { get; set; }

    [JsonPropertyName("statusUpdateByEmployee")]
    public PersonName StatusUpdateByEmployee { get; set; }

    [JsonPropertyName("employeeSupervisor")]
    public EmployeeSupervisor EmployeeSupervisor { get; set; }

    [JsonPropertyName("statusUpdateByUser")]
    public PersonName StatusUpdateByUser { get; set; }

    [JsonPropertyName("isAbsenceEntry")]
    public bool IsAbsenceEntry { get; set; }

    [JsonPropertyName("createdByEmployee")]
    public PersonName CreatedByEmployee { get; set; }

    [JsonPropertyName("createdByUser")]
    public PersonName CreatedByUser { get; set; }

    [JsonPropertyName("statusFormatted")]
    public string StatusFormatted { get; set; }

    [JsonPropertyName("systemOfRecord")]
    public TimeOffRequestSystemOfRecordType SystemOfRecord { get; set; }

    [JsonPropertyName("latestStatus")]
    public EmployeeTORStatus LatestStatus { get; set; }

    /// <summary>
    /// Null-safe: a null BenefitCode gives null; upper-casing follows the current culture.
    /// </summary>
    public string TimeOffBenefitCodeUpperCased => BenefitCode?.ToUpper();

    /// <summary>
    /// Ranges are joined by two spaces, a hyphen and two spaces. The comparison includes the time
    /// of day, so two values on the same date with different times still show as a range.
    /// </summary>
    public string NewTimeOffDateFormatted =>
        FromDate != ToDate
            ? $"{FromDate.ToString(_newTimeOffDateFormat, CultureInfo.DefaultThreadCurrentUICulture)}  -  {ToDate.ToString(_newTimeOffDateFormat, CultureInfo.DefaultThreadCurrentUICulture)}" : FromDate.ToString(_newTimeOffDateFormat, CultureInfo.DefaultThreadCurrentUICulture);

    public string NewTimeOffShortDateFormatted =>
        FromDate != ToDate
            ? $"{FromDate.ToString("ddd MMM dd", CultureInfo.DefaultThreadCurrentUICulture)}  -  {ToDate.ToString("ddd MMM dd", CultureInfo.DefaultThreadCurrentUICulture)}" : FromDate.ToString("ddd MMM dd", CultureInfo.DefaultThreadCurrentUICulture);


    public DateTime TimeOffDate => FromDate;

    /// <summary>
    /// A single day uses the long date pattern "D" rather than _dateFormat, so one-day entries and
    /// ranges look different.
    /// </summary>
    public string TimeOffDateFormatted =>
        FromDate != ToDate
            ? $"{FromDate.ToString(_dateFormat, CultureInfo.DefaultThreadCurrentUICulture)}  -  {ToDate.ToString(_dateFormat, CultureInfo.DefaultThreadCurrentUICulture)}" : FromDate.ToString("D", CultureInfo.DefaultThreadCurrentUICulture);

    public decimal HoursTaken => TotalHours;

    /// <summary>
    /// "#0.##" keeps at most two decimals and drops trailing zeros: 8 becomes "8 ", 7.5 becomes
    /// "7.5 ", and 2.346 becomes "2.35 ", each with a trailing space.
    /// </summary>
    public string HoursTakenAsFormattedDecimal => TotalHours.ToString("#0.##") + " ";
    /// <summary>
    /// The default ToString keeps decimal's stored scale, so 8.00 prints "8.00", unlike the
    /// formatted variant.
    /// </summary>
    public string HoursTakenFormatted => TotalHours.ToString();

    /// <summary>
    /// StatusCode must be non-null; this and TimeOffStatusSentenceCased throw on null.
    /// </summary>
    public string TimeOffStatus => StatusCode.ToUpper();

    public string TimeOffBenefitCode => BenefitCode;

    /// <summary>
    /// Humanizer first lowers then title-cases the status, so "PENDING" becomes "Pending" and then
    /// gets the "Approval" resource text appended with no separator added; "APPROVED" becomes
    /// "Approved".
    /// </summary>
    public string TimeOffStatusSentenceCased => TimeOffStatus.Transform(To.LowerCase, To.TitleCase) + (TimeOffStatus == PENDING ? TextHelper.GetText("Approval") : "");

    public DateTime TimeOffToDate => ToDate;
}
