/*
 * Checks a person's contact details, which are a primary address, home and mobile phones, and a
 * home email. Each address part is required. The zip code must also have a length of 5 or 10.
 * Phones and email are optional but must be well formed when given. Each failure is reported under
 * a fixed property name with a localized message.
 */
using FluentValidation;
using DralaVan.Modules.MyProfile.Helpers;
using DralaVan.Shared.Models.Employee;
using DralaVan.Shared.Models.Person;

namespace DralaVan.Modules.MyProfile.Validations
{
    public class EmployeeContactValidator : AbstractValidator<PersonModel>
    {
        public EmployeeContactValidator()
        {
            // Each address part is required, and each failure is reported under its own short
            // name, such as "City", rather than the nested path.
            RuleFor(x => x.PrimaryAddress.addressLine1)
                .NotEmpty()
                .WithMessage(TextHelper.GetText("AddressLine1Required"))
                .OverridePropertyName("AddressLine1");
            RuleFor(x => x.PrimaryAddress.city)
                .NotEmpty()
                .WithMessage(TextHelper.GetText("CityRequired"))
                .OverridePropertyName("City");
            RuleFor(x => x.PrimaryAddress.state)
                .NotEmpty()
                .WithMessage(TextHelper.GetText("StateRequired"))
                .OverridePropertyName("State");
            RuleFor(x => x.PrimaryAddress.zipcode)
                .NotEmpty()
                .WithMessage(TextHelper.GetText("ZipRequired"))
                .OverridePropertyName("ZipCode");
            // A null zip is treated as empty, so its length is 0 and it fails rather than
            // throwing. "12345" has length 5 and "12345-6789" has length 10, and both pass. "1234"
            // fails with the ZipLength message.
            RuleFor(x => (x.PrimaryAddress.zipcode ?? string.Empty).Length)
                .NotEmpty()
                .Must(x => x == 5 || x == 10)
                .WithMessage(TextHelper.GetText("ZipLength"))
                .OverridePropertyName("ZipCode");
            RuleFor(x => x.PrimaryAddress.country)
                .NotEmpty()
                .WithMessage(TextHelper.GetText("CountryRequired"))
                .OverridePropertyName("Country");
            // This uses the same normalization as the work phone, removing parentheses, dashes,
            // spaces and pipes, and requires 8 to 14 remaining characters. It is skipped when the
            // home phone is blank.
            RuleFor(x => x.homePhone.Replace("(", "").Replace(")", "").Replace("-", "").Replace(" ", "").Replace("|", "").Length)
                .InclusiveBetween(8, 14)
                .When(p => !string.IsNullOrEmpty(p.homePhone))
                .WithMessage(TextHelper.GetText("InvalidPhoneNumber"))
                .OverridePropertyName("HomePhone");
            // This is the same rule as the home phone, applied to the mobile number.
            RuleFor(x => x.mobilePhone.Replace("(", "").Replace(")", "").Replace("-", "").Replace(" ", "").Replace("|", "").Length)
                .InclusiveBetween(8, 14)
                .When(p => !string.IsNullOrEmpty(p.mobilePhone))
                .WithMessage(TextHelper.GetText("InvalidPhoneNumber"))
                .OverridePropertyName("MobilePhone");
            // It is optional, but when present the email must pass FluentValidation's email format
            // check.
            RuleFor(x => x.HomeEmail)
                .EmailAddress()
                .When(e => !string.IsNullOrEmpty(e.HomeEmail))
                .WithMessage(TextHelper.GetText("InvalidEmail"))
                .OverridePropertyName("HomeEmail");
        }
    }
}
