/*
 * Holds a minimum-balance setting: a required flag, text and optional hour values, and a
 * submission option.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace DralaVan.Shared.Models.TimeOff;

public class BalanceMin
{
    [Required(ErrorMessage = $"{nameof(MinLimit)} is required.")]
    public bool MinLimit { get; set; }
    public string BalanceToGo { get; set; }
    /// <summary>
    /// System.Text.Json reads and writes this property through NullableDecimalConverter.
    /// </summary>
    [JsonConverter(typeof(NullableDecimalConverter))]
    public decimal? BalanceToGoHours { get; set; }
    public SubmissionOptions SubmissionOption { get; set; }
}
