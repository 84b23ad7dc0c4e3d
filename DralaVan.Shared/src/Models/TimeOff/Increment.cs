/*
 * Holds an increment setting: a required per-day flag, an optional integer amount, and a
 * submission option.
 */
using System.ComponentModel.DataAnnotations;

namespace DralaVan.Shared.Models.TimeOff;

public class Increment
{
    [Required(ErrorMessage = $"{nameof(IncrementTimePerDay)} isRequired.")]
    public bool IncrementTimePerDay { get; set; }
    public int? IncrementsOf { get; set; }
    public SubmissionOptions SubmissionOption { get; set; }
}
