/*
 * Fails only on null and on strings that are empty or whitespace. Any other non-null value, such
 * as 0 or an empty collection, passes.
 */
using DralaVan.Shared.Validators;

namespace DralaVan.Modules.OneOnOnes.Validators;

 public class IsNotNullOrEmptyValidator<T> : IValidationRule<T>
    {
        public string ValidationMessage { get; set; }

        public string MinRange { get; set; }
        public string MaxRange { get; set; }

        public bool Check(T value)
        {
            if (value == null)
            {
                return false;
            }

            return !(value is string text) || !string.IsNullOrWhiteSpace(text);
        }
    }
