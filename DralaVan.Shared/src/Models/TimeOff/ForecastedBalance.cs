/*
 * Holds a forecasted-balance setting shaped like BalanceMin: a required flag, text and optional
 * hour values, and a submission option.
 */
using System.ComponentModel.DataAnnotations;

namespace DralaVan.Shared.Models.TimeOff;

public class ForecastedBalance
{
    [Required(ErrorMessage = $"{nameof(MinLimit)} is required.")]
    public bool MinLimit { get; set; }
    public string BalanceToGo { get; set; }
    /// <summary>
    /// Uses NullableDecimalConverter under System.Text.Json.
    /// </summary>
    [System.Text.Json.Serialization.JsonConverter(typeof(NullableDecimalConverter))]
    public decimal? BalanceToGoHours { get; set; }
    public SubmissionOptions SubmissionOption { get; set; }
}
