/*
 * Checks a number typed into a scale answer editor and passes valid answers to the enclosing
 * details view model. The constructor attaches three validators to NumberScale in a fixed order.
 * On each text change, the handler first sets the range bounds from the bound question. It then
 * validates the text, sets the frame color, and reports either a cleared answer or the parsed
 * integer through HandleNotesChange.
 */
using DralaVan.Modules.OneOnOnes.Helpers;
using DralaVan.Modules.OneOnOnes.ViewModels;
using DralaVan.Modules.OneOnOnes.Views;
using DralaVan.Modules.OneOnOnes.Models;
using DralaVan.Modules.Reviews.Validators;
using DralaVan.Shared.Controls;
using DralaVan.Shared.Validators;

namespace DralaVan.Modules.OneOnOnes.Views;

public partial class RangeAgenda : ContentView
{
    public ValidatableObject<string> NumberScale { get; set; } = new ValidatableObject<string>();

    private InvalidEntryValueValidator<string> _invalidEntryValidator;

    private AllowDecimalValueValidator<string> _allowDecimalValidator;

    /// <summary>
    /// Kept as a field because its bounds are overwritten from the bound question on every text
    /// change.
    /// </summary>
    private NumericRangeValueValidator<string> _numericRangeValidator;

    public RangeAgenda()
    {
        InitializeComponent();
        _invalidEntryValidator = new InvalidEntryValueValidator<string>()
        {
            ValidationMessage = TextHelper.GetText("ValueInvalidValidationErrMsg"), IsRequired = false
        };

        _allowDecimalValidator = new AllowDecimalValueValidator<string>()
        {
            ValidationMessage = TextHelper.GetText("AllowDecimalValidationErrMsg"), AllowDecimalFlg = false
        };

        _numericRangeValidator = new NumericRangeValueValidator<string>()
        {
            ValidationMessage = TextHelper.GetText("ValueRangeValidationErrMsg")
        };

        NumberScale.Validations.Add(_invalidEntryValidator);
        NumberScale.Validations.Add(_allowDecimalValidator);
        NumberScale.Validations.Add(_numericRangeValidator);
    }

    private void NumberScaleValidator(QuestionAndNotes questionAndNotes)
    {
        // A bound question that is not a RangeQuestionAndNotes makes this cast throw
        // InvalidCastException.
        var rangeQuestionAndNotes = (RangeQuestionAndNotes)questionAndNotes;
        _numericRangeValidator.MinRange = rangeQuestionAndNotes.Start;
        _numericRangeValidator.MaxRange = rangeQuestionAndNotes.End;
    }

    private void CurrentUserInput_OnRangeChanged(object sender, TextChangedEventArgs textChangedEventArgs)
    {
        if (BindingContext is not QuestionAndNotes questionAndNotes) return;

        if (sender is not CustomEditor numberScaleInput) return;

        // Search up the visual tree for view model
        var oneOnOneDetailsVm = FindParentHelper.FindParentBindingContext<OneOnOneDetailsViewModel>(this);

        if (oneOnOneDetailsVm is null) return;

        // Bounds must be set before Validate, so that a view reused for another question checks
        // against that question's Start and End.
        NumberScaleValidator(questionAndNotes);

        NumberScale.Value = numberScaleInput.Text;
        var isValid = NumberScale.Validate();
        // On failure the frame turns red and the view model is not called, so it keeps whatever
        // answer it last received.
        if (!isValid)
        {
            CurrentUserInputFrame.BorderColor = Color.FromHex("#A70E12");
            return;
        }
        
        var oneOnOneNotesInput = new OneOnOneNotesInput();

        // Empty text can reach here because the first validator has IsRequired false, so clearing
        // the editor sends an empty answer.
        if (string.IsNullOrEmpty(numberScaleInput.Text))
        {
            // A question with no Pk is reported under id -1.
            oneOnOneNotesInput.QuestionId = questionAndNotes.Pk ?? -1;
            oneOnOneNotesInput.Answer = "";
            oneOnOneDetailsVm.HandleNotesChange(oneOnOneNotesInput, true, true);
            return;
        }
        
        CurrentUserInputFrame.BorderColor = Color.FromHex("#626468");

        oneOnOneNotesInput.QuestionId = questionAndNotes.Pk ?? -1;
        // Valid text that is not an int, for example a value beyond int's range, leaves Answer as
        // constructed.
        if (int.TryParse(numberScaleInput.Text, out var answer))
            oneOnOneNotesInput.Answer = answer;

        oneOnOneDetailsVm.HandleNotesChange(oneOnOneNotesInput, false, true);
    }
}
