/*
 * Checks a range's end value against its start. It passes unless the value's text equals MaxRange,
 * and then it requires MinRange ≤ MaxRange as decimals. A missing value or missing bounds pass,
 * and bounds that cannot be parsed fail.
 */
using DralaVan.Shared.Validators;

namespace DralaVan.Modules.OneOnOnes.Validators;

 public class ValueMustBeGreaterThanValidator<T> : IValidationRule<T>
    {
        public string ValidationMessage { get; set; }

        public string MinRange { get; set; }
        public string MaxRange { get; set; }

        public bool Check(T value)
        {
            var text = value as string;
            if (value == null || (string.IsNullOrEmpty(text) || string.IsNullOrEmpty(MinRange) || string.IsNullOrEmpty(MaxRange)))
            {
                return true;
            }

            // decimal.TryParse uses the current culture, so 1,5 and 1.5 can parse differently
            // depending on the locale.
            if (!decimal.TryParse(MinRange, out var decimalMinRange) || !decimal.TryParse(MaxRange, out var decimalMaxRange))
            {
                return false;
            }

            // The match is by exact text, so a value of 3.0 against MaxRange 3 skips the check.
            // Example: MinRange 5, MaxRange 3 and value 3 give 5 ≤ 3, which fails.
            if (text == MaxRange)
            {
                return decimalMinRange <= decimalMaxRange;
            }

            return true;
        }
    }
