using DralaVan.Shared.Validators;

namespace DralaVan.Modules.Reviews.Validators;

public class NumericZeroValueValidator<T> : IValidationRule<T>
{
    public string ValidationMessage { get; set; }

    public bool Check(T value)
    {
        if (value == null)
            return false;

        // Only a number of zero or below fails; text that is no number is left to the other rules.
        if (double.TryParse(value as string, out var number) && number <= 0)
            return false;

        return true;
    }
}
