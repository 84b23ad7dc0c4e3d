using DralaVan.Shared.Validators;

namespace DralaVan.Modules.Reviews.Validators;

public class NumericRangeValueValidator<T> : IValidationRule<T>
{
    public string ValidationMessage { get; set; }

    public int MinRange { get; set; }

    public int MaxRange { get; set; }

    /// <summary>
    /// An empty value passes (the required rule covers it); otherwise the number must lie within
    /// MinRange and MaxRange, both included.
    /// </summary>
    public bool Check(T value)
    {
        var text = value as string;
        if (string.IsNullOrEmpty(text))
            return true;

        return decimal.TryParse(text, out var number) && number >= MinRange && number <= MaxRange;
    }
}
