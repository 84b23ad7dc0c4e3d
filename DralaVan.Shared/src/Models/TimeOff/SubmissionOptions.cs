/*
 * Time off submission choice; PreventRequestSubmission is 0 and therefore the default.
 */
namespace DralaVan.Shared.Models.TimeOff
{
    public enum SubmissionOptions
    {
        PreventRequestSubmission = 0,
        Acknowledge = 1
    }
}
