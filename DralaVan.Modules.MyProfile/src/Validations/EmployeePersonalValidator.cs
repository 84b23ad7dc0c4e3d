/*
 * Requires both first and last name to be non-empty when a person's name is edited, and reports
 * each missing name with its own localized message.
 */
using FluentValidation;
using DralaVan.Modules.MyProfile.Helpers;
using DralaVan.Shared.Models.Person;

namespace DralaVan.Modules.MyProfile.Validations
{
    public class EmployeePersonalValidator : AbstractValidator<PersonNameEdit>
    {
        public EmployeePersonalValidator()
        {
            RuleFor(x => x.FirstName)
                .NotEmpty()
                .WithMessage(TextHelper.GetText("FirstNameRequired"))
                .OverridePropertyName("FirstName");
            RuleFor(x => x.LastName)
                .NotEmpty()
                .WithMessage(TextHelper.GetText("LastNameRequired"))
                .OverridePropertyName("LastName");
        }
    }
}
