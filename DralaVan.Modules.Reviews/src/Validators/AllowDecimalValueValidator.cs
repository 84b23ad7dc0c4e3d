using DralaVan.Shared.Validators;

namespace DralaVan.Modules.Reviews.Validators;

public class AllowDecimalValueValidator<T> : IValidationRule<T>
{
    public string ValidationMessage { get; set; }

    public bool AllowDecimalFlg { get; set; }

    public string MinRange { get; set; }

    public string MaxRange { get; set; }

    /// <summary>
    /// Without AllowDecimalFlg a number with a fraction ("2.5") fails; "2" and "2.0" pass.
    /// </summary>
    public bool Check(T value)
    {
        if (AllowDecimalFlg || !decimal.TryParse(value as string, out var number))
            return true;

        return number == decimal.Truncate(number);
    }
}
