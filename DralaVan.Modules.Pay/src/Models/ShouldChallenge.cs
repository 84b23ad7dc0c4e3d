/*
 * Flag that tells whether a step-up challenge prompt must be shown.
 */
namespace DralaVan.Modules.Pay.Models;

public class ShouldChallenge
{
	public bool NeedPrompt { get; set; }
}
