namespace DralaVan.Shared.Validators
{
    // Interface for generic validation rules
    public interface IValidationRule<T>
    {
        /// <summary>
        /// This message is shown when Check returns false.
        /// </summary>
        string ValidationMessage { get; set; }
        bool Check(T value);
    }

    //Interface for Validity check
    public interface IValidity
    {
        /// <summary>
        /// Set from the outcome of the validation rules.
        /// </summary>
        bool IsValid { get; set; }
    }
}
