/*
 * Checks a range's start value: it passes unless the value's text equals MinRange, and then it
 * requires MinRange ≤ MaxRange as decimals. Empty inputs pass, and bounds that cannot be parsed
 * fail.
 */
using DralaVan.Shared.Validators;

namespace DralaVan.Modules.OneOnOnes.Validators;

public class ValueMustBeLessThanValidator<T> : IValidationRule<T>
{
    public string ValidationMessage { get; set; }

    public string MinRange { get; set; }

    public string MaxRange { get; set; }

    public bool Check(T value)
    {
        if (value == null ||
            (string.IsNullOrEmpty(value as string) || string.IsNullOrEmpty(MinRange) || string.IsNullOrEmpty(MaxRange)))
        {
            return true;
        }

        if (!decimal.TryParse(MinRange, out var decimalMinRange) || !decimal.TryParse(MaxRange, out var decimalMaxRange))
        {
            return false;
        }

        // Example: MinRange 2, MaxRange 8 and value 2 give 2 ≤ 8, which passes. A value of 4
        // matches neither bound and passes without any comparison.
        if (value as string == MinRange)
        {
            return decimalMinRange <= decimalMaxRange;
        }

        return true;
    }
}
