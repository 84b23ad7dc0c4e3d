namespace DralaVan.Shared.Validators
{
    /// <summary>Fails on null and on empty or whitespace strings.</summary>
    public class IsNotNullOrEmptyRule<T> : IValidationRule<T>
    {
        public string ValidationMessage { get; set; }

        public bool Check(T value)
        {
            if (value == null)
                return false;
            return !(value is string text) || !string.IsNullOrWhiteSpace(text);
        }
    }
}
