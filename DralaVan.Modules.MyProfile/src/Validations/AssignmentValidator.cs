/*
 * Checks an assignment's work phone and work email, and reports failures under the property names
 * "WorkPhone" and "WorkEmail" with localized messages.
 */
using FluentValidation;
using DralaVan.Modules.MyProfile.Helpers;
using DralaVan.Shared.Models.Person;

namespace DralaVan.Modules.MyProfile.Validations
{
    public class AssignmentValidator : AbstractValidator<Assignment>
    {
        public AssignmentValidator()
        {
            // Strips parentheses, dashes, spaces and pipes before counting, so "(555) 123-4567"
            // counts as 10 and passes the 8–14 range. Other characters, such as dots or a plus
            // sign, still count. An empty or null phone skips the rule.
            RuleFor(x => x.workPhone.Replace("(", "").Replace(")", "").Replace("-", "").Replace(" ", "").Replace("|", "").Length)
                .InclusiveBetween(8, 14)
                .When(p => !string.IsNullOrEmpty(p.workPhone))
                .WithMessage(TextHelper.GetText("InvalidPhoneNumber"))
                .OverridePropertyName("WorkPhone");
            // Format is checked only when an email is present, so a blank email is allowed.
            RuleFor(x => x.workEmail)
                .EmailAddress()
                .When(e => !string.IsNullOrEmpty(e.workEmail))
                .WithMessage(TextHelper.GetText("InvalidEmail"))
                .OverridePropertyName("WorkEmail");
        }
    }
}
