using CommunityToolkit.Mvvm.ComponentModel;

namespace DralaVan.Shared.Validators;

/// <summary>
/// A value with its validation rules: Validate() checks every rule and keeps the messages of the
/// ones that fail in Errors; IsValid tells whether none failed.
/// </summary>
public class ValidatableObject<T> : ObservableObject, IValidity
{
    private T _value;
    private bool _isValid = true;
    private IEnumerable<string> _errors = Enumerable.Empty<string>();

    public List<IValidationRule<T>> Validations { get; } = new();

    public T Value
    {
        get => _value;
        set => SetProperty(ref _value, value);
    }

    public bool IsValid
    {
        get => _isValid;
        set => SetProperty(ref _isValid, value);
    }

    public IEnumerable<string> Errors
    {
        get => _errors;
        set => SetProperty(ref _errors, value);
    }

    public bool Validate()
    {
        Errors = Validations.Where(v => !v.Check(Value)).Select(v => v.ValidationMessage).ToList();
        IsValid = !Errors.Any();
        return IsValid;
    }
}
