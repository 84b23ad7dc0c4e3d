/*
 * Validates the start and end entries of a range question as the user edits them and reports the
 * result to the page. On each text change of a range editor, it rebuilds the validators on
 * NumberScale from the current start and end text, then checks the edited editor's text. Both
 * input frames are painted red on failure or gray on success. It also sets the question's
 * HasRangeError flag and updates ErrorsExist on the enclosing EditAgendaViewModel.
 */
using System.ComponentModel;
using System.Windows.Input;
using DralaVan.Modules.OneOnOnes.Helpers;
using DralaVan.Modules.OneOnOnes.Models;
using DralaVan.Modules.OneOnOnes.Validators;
using DralaVan.Modules.OneOnOnes.ViewModels;
using DralaVan.Modules.Reviews.Validators;
using DralaVan.Shared.Controls;
using DralaVan.Shared.Validators;

namespace DralaVan.Modules.OneOnOnes.Views;

public partial class EditAgendaRange : ContentView
{
    /// <summary>
    /// Bindable so the hosting page can supply a command through XAML binding.
    /// </summary>
    public static readonly BindableProperty DataChangedCommandProperty =
        BindableProperty.Create(nameof(DataChangedCommand), typeof(ICommand), typeof(EditAgendaRange));

    private void NumberScaleValidator(RangeQuestionAndNotes rangeQuestionAndNotes)
    {
        // The rule list is rebuilt on every edit; without clearing, validators with stale bounds
        // would pile up and keep failing.
        NumberScale.Validations.Clear();

        NumberScale.Validations.Add(new InvalidEntryValueValidator<string>
            {
                ValidationMessage = TextHelper.GetText("ValueInvalidValidationErrMsg"), IsRequired = false
            });

        // Bounds are read from the entries' current text, so each rule checks against what is
        // typed now, not the saved model values.
        var startValue = StartRange.Text;
        var endValue = EndRange.Text;

        NumberScale.Validations.Add(new AllowDecimalValueValidator<string>
            {ValidationMessage = TextHelper.GetText("AllowDecimalValidationErrMsg"), AllowDecimalFlg = false, MinRange = startValue, MaxRange = endValue});

        // The message shows the model's End value, while the check itself uses the typed bounds.
        NumberScale.Validations.Add(new ValueMustBeLessThanValidator<string>
            {ValidationMessage = TextHelper.GetText("ValueMustBeLessValidationErrMsg") + " " + (rangeQuestionAndNotes.End), MinRange = startValue, MaxRange = endValue});

        NumberScale.Validations.Add(new ValueMustBeGreaterThanValidator<string>
            {ValidationMessage = TextHelper.GetText("ValueMustBeGreaterValidationErrMsg") + " " + (rangeQuestionAndNotes.Start), MinRange = startValue, MaxRange = endValue});

        NumberScale.Validations.Add(new IsNotNullOrEmptyValidator<string>
            {ValidationMessage = TextHelper.GetText("ValueMustNotBeEmptyErrMsg"), MinRange = startValue, MaxRange = endValue});

    }

    public EditAgendaRange()
    {
        InitializeComponent();
    }

    public ICommand DataChangedCommand
    {
        get => (ICommand)GetValue(DataChangedCommandProperty);
        set => SetValue(DataChangedCommandProperty, value);
    }

    public ValidatableObject<string> NumberScale { get; set; } = new();


    private void Range_OnPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (BindingContext is not RangeQuestionAndNotes rangeQuestionAndNotes)
        {
            return;
        }
        {
            // Only CustomEditor senders are handled; other senders are ignored.
            if ((sender as CustomEditor) is not { } rangeEntry)
            {
                return;
            }
            {
                // If no ancestor has an EditAgendaViewModel context, the edit is not validated and
                // nothing changes.
                var parentPageViewModel = FindParentHelper.FindParentBindingContext<EditAgendaViewModel>(this);
                if (parentPageViewModel is not null)
                {
                    NumberScaleValidator(rangeQuestionAndNotes);
                    // This is the text of whichever editor fired, start or end.
                    NumberScale.Value = rangeEntry.Text;

                    var errorColor = Color.FromHex("#A70E12");
                    var grayColor = Color.FromHex("#626468");

                    if (NumberScale.Validate() == false)
                    {
                        EndRangeInputFrame.BorderColor = errorColor;
                        StartRangeInputFrame.BorderColor = errorColor;
                        // Sets both flags true in one assignment.
                        rangeQuestionAndNotes.HasRangeError = parentPageViewModel.ErrorsExist = true;
                        return;
                    }

                    StartRangeInputFrame.BorderColor = grayColor;
                    EndRangeInputFrame.BorderColor = grayColor;
                    rangeQuestionAndNotes.HasRangeError = false;
                    // Recomputed over all range questions, so clearing this one's error leaves
                    // ErrorsExist true while any other range question still has an error.
                    parentPageViewModel.ErrorsExist = parentPageViewModel.OneOnOneQuestionAndNotesList.OfType<RangeQuestionAndNotes>().Any(q => q.HasRangeError);
                }
            }
        }
    }
}
