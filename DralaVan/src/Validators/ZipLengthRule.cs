namespace DralaVan.Validators
{
    public class ZipLengthRule<T> : IValidationRule<T>
    {
        public string ValidationMessage { get; set; }

        public bool Check(T value)
        {
            // An empty or null string passes, so the field may be left blank.
            if (typeof(T) == typeof(string) && string.IsNullOrEmpty(value as string))
                return true;

            string convertedValue = value as string;
            // For non-string T this cast gives null, so the check fails.
            return !string.IsNullOrWhiteSpace(convertedValue) && (convertedValue.Length == 5 || convertedValue.Length == 10);
        }
    }
}
