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
}

/// <summary>
/// The employee's time off balances.
/// </summary>
public class TimeOffAccrualModel
{
    [JsonPropertyName("balances")]
    public AccrualBalance[] Balances { get; set; }
}

public class AccrualBalance
{
    [JsonPropertyName("benefitId")]
    public string BenefitId { get; set; }

    [JsonPropertyName("benefitCode")]
    public string BenefitCode { get; set; }
}

public class AccrualBalancesModel
{
    public string TypeBalance { get; set; }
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
