/*
 * Records a reviewer's rating choice and comment for the bound question, and passes each change to
 * the enclosing review view model. Both handlers need the view's BindingContext to be a
 * QuestionAndAnswers and find the view model by walking up the parent chain. Each handler ignores
 * the employee's input while the current user is the review's manager. It then creates or updates
 * the question's RatingAnswerType, stores it on the question and calls HandleAnswerChange.
 */
using Microsoft.Maui.Controls;
using DralaVan.Modules.Reviews.Models;

namespace DralaVan.Modules.Reviews.Views;

[Microsoft.Maui.Controls.Xaml.XamlFilePath("Views/QuestionRating.xaml")]
public partial class QuestionRating : ContentView {
    public QuestionRating()
    {
        InitializeComponent();
    }
    /// <summary>
    /// Runs on both check and uncheck; only the newly checked button records a value.
    /// </summary>
    void RatingQuestion_OnCheckedChanged(object sender, CheckedChangedEventArgs e)
    {
        var currentQuestion = BindingContext as QuestionAndAnswers;
        if (currentQuestion != null)
        {
            var radioButton = sender as RadioButton;
            if (radioButton != null && radioButton.IsChecked)
            {
                Element nextParent = Parent;
                if(nextParent == null) return;
                // Climbs ancestors until one's BindingContext is a ReviewDetailsViewModel;
                // reaching the root without one returns and records nothing.
                while (((BindableObject)nextParent).BindingContext is not ViewModels.ReviewDetailsViewModel)
                {
                    nextParent = nextParent.Parent;
                    if(nextParent == null) return;
                }
                var reviewDetailsViewModel = (ViewModels.ReviewDetailsViewModel)((BindableObject)nextParent).BindingContext;
                // Compares the review's manager Pk with the current user's Pk, so a manager's
                // click on the employee's rating is not recorded.
                if (radioButton.StyleId == "EmployeeInput" && reviewDetailsViewModel.ReviewNode.ManagerUser.Pk == reviewDetailsViewModel.CurrentUser.Pk)
                {
                    return;
                }
                // The button's BindingContext must be a ConnectionNode<RatingOption>; any other
                // object makes this cast throw.
                var nodeModel = (ConnectionNode<RatingOption>)((BindableObject)radioButton).BindingContext;
                var answerType = (RatingAnswerType)currentQuestion.GetCurrentUserAnswer();
                // The first answer to this question is keyed by the question's Pk and starts with
                // no comment.
                if (answerType == null)
                {
                    var item = new Item
                    {
                        Pk = currentQuestion.Question.Pk,
                        Type = "rating"
                    };
                    answerType = new RatingAnswerType()
                    {
                        Item = item,
                        ChoiceValue = nodeModel.Node.Value,
                        Comment = null
                    };
                }
                else
                {
                    // An existing answer keeps its comment; only the chosen value changes.
                    answerType.ChoiceValue = nodeModel.Node.Value;
                }

                // The question holds the answer before the view model is told of it.
                currentQuestion.SetCurrentUserAnswer(answerType);
                reviewDetailsViewModel.HandleAnswerChange(answerType);
            }
        }
    }

    /// <summary>
    /// Receives PropertyChanged for every property of the editor, so the check below filters for
    /// Text.
    /// </summary>
    void RatingQuestion_OnTextChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        var currentQuestion = BindingContext as QuestionAndAnswers;
        if (currentQuestion != null)
        {
            var textBox = sender as DralaVan.Shared.Controls.CustomEditor;
            // Only a change of Text counts. A null Text is ignored, but an empty string is still
            // recorded as the comment.
            if (textBox != null && e.PropertyName == Editor.TextProperty.PropertyName && textBox.Text != null) {
                Element nextParent = Parent;
                if(nextParent == null) return;
                while (((BindableObject)nextParent).BindingContext is not ViewModels.ReviewDetailsViewModel)
                {
                    nextParent = nextParent.Parent;
                    if(nextParent == null) return;
                }
                var reviewDetailsViewModel = (ViewModels.ReviewDetailsViewModel)((BindableObject)nextParent).BindingContext;
                // Matches the employee's comment box by reference, giving the same manager rule as
                // the radio handler.
                if (textBox == EmployeeCommentInput && reviewDetailsViewModel.ReviewNode.ManagerUser.Pk == reviewDetailsViewModel.CurrentUser.Pk) {
                    return;
                }
                var answerType = (RatingAnswerType)currentQuestion.GetCurrentUserAnswer();
                if (answerType == null)
                {
                    var item = new Item
                    {
                        Pk = currentQuestion.Question.Pk,
                        Type = "rating"
                    };
                    // ChoiceValue stays null until a rating button is checked.
                    answerType = new RatingAnswerType()
                    {
                        Item = item,
                        ChoiceValue = null,
                        Comment = textBox.Text
                    };
                }
                else
                {
                    // An existing answer keeps its chosen value; only the comment is replaced.
                    answerType.Comment = textBox.Text;
                }

                currentQuestion.SetCurrentUserAnswer(answerType);
                reviewDetailsViewModel.HandleAnswerChange(answerType);
            }
        }
    }
}
