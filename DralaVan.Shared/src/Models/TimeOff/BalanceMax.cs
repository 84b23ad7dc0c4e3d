/*
 * Holds a maximum-balance setting: a required flag, an optional decimal threshold, and a
 * submission option.
 */
using System.ComponentModel.DataAnnotations;

namespace DralaVan.Shared.Models.TimeOff;

public class BalanceMax
{
    [Required(ErrorMessage = $"{nameof(MaxLimit)} is required.")]
    public bool MaxLimit { get; set; }
    public decimal? MoreThan { get; set; }
    public SubmissionOptions SubmissionOption { get; set; }
}
