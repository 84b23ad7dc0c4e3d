/*
 * Rejects entry text that is null or made up only of whitespace and the listed punctuation.
 */
using System.Text.RegularExpressions;
using DralaVan.Shared.Validators;

namespace DralaVan.Modules.Expense.Validators
{
    public class InvalidEntryValueValidator<T> : IValidationRule<T>
    {
        public string ValidationMessage { get; set; }

        public bool Check(T value)
        {
            if (value == null)
                return false;

            // For example, " -!" fails, but "a." passes, and so does an empty string, because the
            // pattern needs at least one listed character.
            if (Regex.IsMatch((value as string), @"^[\s.\?\,\'\;\:\!\-\+]+$"))
                return false;

            return true;
        }
    }
}
