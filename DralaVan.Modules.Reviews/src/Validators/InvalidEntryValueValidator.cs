using System.Text.RegularExpressions;
using DralaVan.Shared.Validators;

namespace DralaVan.Modules.Reviews.Validators;

public class InvalidEntryValueValidator<T> : IValidationRule<T>
{
    public string ValidationMessage { get; set; }

    /// <summary>
    /// An empty value fails only when an answer is required.
    /// </summary>
    public bool IsRequired { get; set; }

    public bool Check(T value)
    {
        var text = value as string;
        if (string.IsNullOrEmpty(text))
            return !IsRequired;

        // Text made only of whitespace and punctuation, such as "  .-", is no entry.
        return !Regex.IsMatch(text, @"^[\s.\?\,\'\;\:\!\-\+]+$");
    }
}
