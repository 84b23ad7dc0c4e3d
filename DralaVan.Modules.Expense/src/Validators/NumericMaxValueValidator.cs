/*
 * Limits the whole-number part of a currency string to eight digits, ignoring commas and any
 * decimals; null fails.
 */
using System.Text.RegularExpressions;
using DralaVan.Shared.Validators;

namespace DralaVan.Modules.Expense.Validators
{
    public class NumericMaxValueValidator<T> : IValidationRule<T>
    {
        public string ValidationMessage { get; set; }

        public bool Check(T value)
        {
            if (value == null)
                return false;

            var currency = value as string;
            var cleanReg = new Regex(@"^\d{1,8}(,\d{3})*(\.\d{1,4})?$", RegexOptions.IgnorePatternWhitespace);

            if (currency != null && currency.Length > 0 && currency.Contains('.'))
            {
                // Everything from the last dot onward is dropped, so only the whole-number part is
                // checked.
                currency = currency.Substring(0, currency.LastIndexOf('.'));
            }

            currency = currency.Replace(",", "");

            // An empty whole part, as in ".5", passes.
            if (string.IsNullOrEmpty(currency))
                return true;
          
            // With commas gone, only 1 to 8 plain digits match: "12,345.67" becomes "12345" and
            // passes, while "123,456,789" has nine digits and fails.
            return cleanReg.Match(currency).Success;
        }
    }
}
