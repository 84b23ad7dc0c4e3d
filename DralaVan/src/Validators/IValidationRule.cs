namespace DralaVan.Validators
{
    /// <summary>
    /// A rule that's implimented to check if the entered data met a business requirement
    /// </summary>
    public interface IValidationRule<T>
    {
        string ValidationMessage { get; set; }

        /// <summary>
        /// Each implementation decides how empty or null input is treated.
        /// </summary>
        bool Check(T value);
    }
}
