/*
 * Fails null values and strings that parse to zero or a negative number.
 */
using DralaVan.Shared.Validators;

namespace DralaVan.Modules.Expense.Validators
{
    public class NumericZeroValueValidator<T> : IValidationRule<T>
    {
        public string ValidationMessage { get; set; }

        public bool Check(T value)
        {
            if (value == null)
                return false;

            var currency = value as string;

            double currencyNum;
            // Text that does not parse as a double, such as "abc", passes; "0" and "-5" fail.
            if (double.TryParse(currency, out currencyNum))
            {
                if (currencyNum <= 0)
                    return false;
            }
            
            return true;
        }
    }
}
