using System.Text.Json;
using System.Text.Json.Serialization;
using CommunityToolkit.Mvvm.ComponentModel;

namespace DralaVan.Shared.Models.TimeOff;

/// <summary>
/// A time off request as a manager reviews it.
/// </summary>
public partial class ManageTimeOffRequest : ObservableObject
{
    public Guid TimeOffRequestId { get; set; }
    public string BenefitId { get; set; }
    public string BenefitCode { get; set; }
    public string BenefitCodeFormatted { get; set; }
    public int ClientId { get; set; }
    public string StatusCode { get; set; }
    public DateTime CreateDate { get; set; }
    public DateTime FromDate { get; set; }
    public DateTime ToDate { get; set; }
    public decimal TotalHours { get; set; }
    public Guid EmployeeId { get; set; }
    public string FirstName { get; set; }
    public string LastName { get; set; }
    public string MiddleName { get; set; }
    public DateTime TenureDate { get; set; }
    public decimal? BalanceHours { get; set; }
    public DateTime? StatusUpdateTime { get; set; }
    [ObservableProperty] private bool _isExpanded;

    // Shown in the manager's request rows.
    public string EmployeeName => $"{FirstName} {LastName}";
    public string WhenSubmitted => $"Submitted {CreateDate:MMM dd, yyyy}";
    public string StatusFormatted => StatusCode;
    public string HoursTakenFormatted => $"{TotalHours:#0.##} hrs ";
    public string PTODuration => FromDate.Date == ToDate.Date ? $"{FromDate:MMM dd}" : $"{FromDate:MMM dd} - {ToDate:MMM dd}";
}

/// <summary>
/// The employee's time off balances.
/// </summary>
public class TimeOffAccrualModel
{
    [JsonPropertyName("balances")]
    public TimeOffAccrualDetails[] Balances { get; set; }
}

/// <summary>
/// One benefit's balance (hours) as the time off screens and tiles show it.
/// </summary>
public class TimeOffAccrualDetails
{
    public string BenefitId { get; set; }
    public string BenefitCode { get; set; }
    public string BenefitDescription { get; set; }
    public decimal AccruedHours { get; set; }
    public decimal UsedHours { get; set; }
    public decimal ApprovedHours { get; set; }
    public decimal AvailableBalance { get; set; }
    public DateTime? BenefitYearStart { get; set; }
    public DateTime? BenefitYearEnd { get; set; }
    public string TimeOffRuleId { get; set; }
    public decimal StartingBalance { get; set; }
    public decimal ExpiredBalance { get; set; }
    public decimal ScheduledBalance { get; set; }
    public string EarningCode { get; set; }

    // e.g. "40 hrs" available, "8 hrs used".
    public string AvailableTitleText => $"{AvailableBalance:#0.##}";
    public string UsedTitleTextFormatted => $"{UsedHours:#0.##} used";
}

/// <summary>
/// A balance as the accruals service answers it.
/// </summary>
public class AccrualBalancesModel
{
    public AccrualTypeBalance TypeBalance { get; set; }
}

public class AccrualTypeBalance
{
    public Guid TimeOffTypeId { get; set; }
    public string TimeOffTypeCode { get; set; }
    public string TimeOffTypeName { get; set; }
    public double AccruedBalance { get; set; }
    public double UsedBalance { get; set; }
    public double ScheduledBalance { get; set; }
    public double CurrentBalance { get; set; }
    public double StartOfBenefitYearBalance { get; set; }
    public double ExpiredBalance { get; set; }
    public DateTime? ActivityStartDate { get; set; }
    public DateTime? ActivityEndDate { get; set; }
    public string TimeOffRuleId { get; set; }
    public AccrualDefaultEarning DefaultEarning { get; set; }
}

public class AccrualDefaultEarning
{
    public string EarningUid { get; set; }
}

public class DayRestrictionsIncrementInfo
{
    public DateTime Date { get; set; }
    public decimal Increment { get; set; }
}

public class Access
{
}

public class Probation
{
}

public class RequestDayRestrictions
{
}

public class DayRestrictions
{
    public DayRestrictionsMinOrMax Min { get; set; }
    public DayRestrictionsMinOrMax Max { get; set; }
}

/// <summary>
/// Reads a decimal that the server may send as a number, a numeric string, an empty string or null.
/// </summary>
public class NullableDecimalConverter : JsonConverter<decimal?>
{
    public override decimal? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        switch (reader.TokenType)
        {
            case JsonTokenType.Null:
                return null;
            case JsonTokenType.Number:
                return reader.GetDecimal();
            case JsonTokenType.String:
                var text = reader.GetString();
                return decimal.TryParse(text, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out var value) ? value : null;
            default:
                throw new JsonException($"Unexpected token {reader.TokenType} for a decimal.");
        }
    }

    public override void Write(Utf8JsonWriter writer, decimal? value, JsonSerializerOptions options)
    {
        if (value.HasValue)
            writer.WriteNumberValue(value.Value);
        else
            writer.WriteNullValue();
    }
}
