/*
 * Carries the single Ssn value used for a step-up challenge.
 */
using System.ComponentModel.DataAnnotations;

namespace DralaVan.Modules.Pay.Models;

public class StepupChallengeModel
{
    public string Ssn { get; set; }
}
