/*
 * Fails strings that contain characters from U+00E0 to U+00FC, while null passes.
 */
using System.Text.RegularExpressions;
using DralaVan.Shared.Validators;

namespace DralaVan.Modules.Expense.Validators
{
    public class SpecialCharacterValidator<T> : IValidationRule<T>
    {
        public string ValidationMessage { get; set; }

        public bool Check(T value)
        {
            if (value == null)
                return true;

            var strvalue = value as string;
            // The range holds lowercase letters such as à, é and ü; uppercase forms such as É fall
            // outside it and pass.
            var regex = new Regex("[\u00E0-\u00FC]", RegexOptions.IgnorePatternWhitespace);
            if (regex.IsMatch(strvalue))
                return false;

            return true;
        }
    }
}
