using CommunityToolkit.Mvvm.ComponentModel;

namespace DralaVan.Shared.Validators
{
    /// <summary>
    /// A value with its validation rules: Validate() runs every rule on Value, keeps the failed
    /// rules' messages in Errors and sets IsValid.
    /// </summary>
    public partial class ValidatableObject<T> : ObservableObject, IValidity
    {
        [ObservableProperty]
        private T _value;

        [ObservableProperty]
        private List<string> _errors = new();

        [ObservableProperty]
        private bool _isValid = true;

        public List<IValidationRule<T>> Validations { get; } = new();

        public bool Validate()
        {
            Errors = Validations.Where(v => !v.Check(Value)).Select(v => v.ValidationMessage).ToList();
            IsValid = !Errors.Any();
            return IsValid;
        }
    }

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
