/*
 * Checks a number typed for a range question and passes the result to the review page around it.
 * Each time an editor's text changes, the handler rebuilds the validators from the question's
 * limits, checks the text and colours both input frames. It then finds the ReviewDetailsViewModel
 * by walking up the parent views and gives it the answer. A valid value is also stored on the
 * question for the current user; an invalid one goes to the view model as an empty answer and is
 * not stored.
 */
using CommunityToolkit.Maui.Converters;
using Microsoft.Maui.Layouts;
using DralaVan.Modules.Reviews.Helpers;
using DralaVan.Modules.Reviews.Models;
using DralaVan.Modules.Reviews.Validators;
using DralaVan.Modules.Reviews.ViewModels;
using DralaVan.Shared.Validators;

namespace DralaVan.Modules.Reviews.Views;

public partial class QuestionRange : ContentView
{
    public ValidatableObject<string> NumberScale { get; set; } = new();

    public QuestionRange()
    {
        InitializeComponent();
    }

    private void SetupNumberScaleValidator(QuestionAndAnswers qAndA)
    {
        var rangeQuestion = qAndA.Question as RangeQuestionType;

        // This runs on every text change, so clearing first stops validators from piling up, and
        // it picks up the current required flag and limits each time.
        NumberScale.Validations.Clear();
        NumberScale.Validations.Add(new InvalidEntryValueValidator<string> { ValidationMessage = TextHelper.GetText("ValueInvalidValidationErrMsg"), IsRequired = qAndA.IsRequiredForCurrentUser() });
        NumberScale.Validations.Add(new NumericZeroValueValidator<string> { ValidationMessage = TextHelper.GetText("ValueZeroValidationErrMsg") });
        // The cast is non-null here because OnTextChanged has already checked that the question is
        // a RangeQuestionType.
        NumberScale.Validations.Add(new AllowDecimalValueValidator<string> { ValidationMessage = TextHelper.GetText("AllowDecimalValidationErrMsg"), AllowDecimalFlg = rangeQuestion.AllowDecimals });
        NumberScale.Validations.Add(new NumericRangeValueValidator<string> { ValidationMessage = TextHelper.GetText("ValueRangeValidationErrMsg"), MinRange = rangeQuestion.Start, MaxRange = rangeQuestion.End});
    }

    private void OnTextChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        var qAndA = BindingContext as QuestionAndAnswers;

        if (qAndA != null && qAndA.Question is RangeQuestionType)
        {
            var numberField = sender as Shared.Controls.CustomEditor;
            // Only Text changes with non-null text are handled; other property notifications are
            // ignored.
            if (numberField != null && e.PropertyName == Editor.TextProperty.PropertyName && numberField.Text != null)
            {
                var parent = Parent;
                if (parent == null)
                { 
                    return; 
                }
                // If the parent chain ends before any parent's BindingContext is the review view
                // model, the change is dropped without any feedback.
                while (!(parent.BindingContext is ReviewDetailsViewModel))
                {
                    parent = parent.Parent;

                    if (parent == null)
                    { 
                        return; 
                    }
                }

                var viewModel = (ReviewDetailsViewModel) parent.BindingContext;
                SetupNumberScaleValidator(qAndA);

                NumberScale.Value = numberField.Text;
                RangeAnswerType? rangeAnswerType;

                if (!NumberScale.Validate())
                {
                    // Both frames get the error colour, whichever field was edited.
                    ManagerInputFrame.BorderColor = Color.FromHex("#A70E12");
                    EmployeeInputFrame.BorderColor = Color.FromHex("#A70E12");

                    rangeAnswerType = CreateRangeAnswer(qAndA, "");

                    // When the current user is the review's manager, edits in the employee field
                    // reach neither the view model nor the stored answer.
                    if (numberField == EmployeeInput && viewModel.ReviewNode.ManagerUser.Pk == viewModel.CurrentUser.Pk)
                    {
                        return;
                    }

                    viewModel.HandleAnswerChange(rangeAnswerType);

                    return;
                }

                ManagerInputFrame.BorderColor = Color.FromHex("#626468");
                EmployeeInputFrame.BorderColor = Color.FromHex("#626468");
                rangeAnswerType = CreateRangeAnswer(qAndA, NumberScale.Value);

                if (numberField == EmployeeInput && viewModel.ReviewNode.ManagerUser.Pk == viewModel.CurrentUser.Pk)
                {
                    return;
                }

                qAndA.SetCurrentUserAnswer(rangeAnswerType);

                viewModel.HandleAnswerChange(rangeAnswerType);
            }
        }
    }

    private RangeAnswerType CreateRangeAnswer(QuestionAndAnswers qAndA, string value)
    {
        // The answer is tied to its question through the question's Pk, with the type fixed as
        // "range".
        var item = new Item { Pk = qAndA.Question.Pk, Type = "range" };

        return new RangeAnswerType(value) { Item = item, RangeAnswer = value };
    }
}
