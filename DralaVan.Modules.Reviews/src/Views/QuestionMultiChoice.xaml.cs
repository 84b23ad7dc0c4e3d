/*
 * Turns radio-button and checkbox selections for a multiple-choice review question into a
 * MultiChoiceAnswerType. Each handler climbs the parent chain to the ReviewDetailsViewModel,
 * stores the answer on the bound QuestionAndAnswers, then passes it to HandleAnswerChange. A
 * single selection builds a new one-choice answer. A multiple selection toggles the clicked option
 * in the stored answer, or builds a new answer if none exists.
 */
using DralaVan.Modules.Reviews.Models;
using DralaVan.Modules.Reviews.ViewModels;

namespace DralaVan.Modules.Reviews.Views;

public partial class QuestionMultiChoice : ContentView
{
	public QuestionMultiChoice()
	{
		InitializeComponent();
    }

    void MultiChoice_OnCheckedChanged(object sender, CheckedChangedEventArgs e)
    {
        if (BindingContext is not QuestionAndAnswers qAndA) return;
        // Radio buttons also raise this event when they become unchecked, so only the newly
        // checked button records an answer.
        if (sender is not RadioButton { IsChecked: true } radioButton) return;

        var parent = Parent;
        if (parent is null) return;
        // If the root is reached without finding the view model, the selection is ignored.
        while (parent.BindingContext is not ReviewDetailsViewModel)
        {
            parent = parent.Parent;
            if (parent is null) return;
        }

        var detailsVM = (ReviewDetailsViewModel)parent.BindingContext;
        var selectedAnswer = (ConnectionNode<Options>)radioButton.BindingContext;
        var answerType = CreateMultiChoiceAnswer(qAndA, selectedAnswer);
        // When the current user is the review's manager, the employee input is not saved, and the
        // answer built above is discarded.
        if (radioButton.StyleId == "EmployeeInputSingle" && detailsVM.ReviewNode.ManagerUser.Pk == detailsVM.CurrentUser.Pk) return;
        qAndA.SetCurrentUserAnswer(answerType);
        detailsVM.HandleAnswerChange(answerType);
    }

    void MultiChoice_OnMultiCheckedChanged(object sender, CheckedChangedEventArgs e)
    {
        if (BindingContext is not QuestionAndAnswers qAndA) return;
        if (sender is not CheckBox checkbox) return;

        var parent = Parent;
        if (parent is null) return;
        while (parent.BindingContext is not ReviewDetailsViewModel)
        {
            parent = parent.Parent;
            if (parent is null) return;
        }

        var detailsVM = (ReviewDetailsViewModel)parent.BindingContext;
        var selectedAnswer = (ConnectionNode<Options>)checkbox.BindingContext;
        // The cast assumes that any stored answer is a MultiChoiceAnswerType; any other type
        // throws here.
        var currentAnswer = (MultiChoiceAnswerType?)qAndA.GetCurrentUserAnswer();

        if (checkbox.StyleId == "EmployeeInputMultiple" && detailsVM.ReviewNode.ManagerUser.Pk == detailsVM.CurrentUser.Pk) return;
        // The check state is not read, so each event toggles the option.
        var newAnswerType = currentAnswer is null
            ? CreateMultiChoiceAnswer(qAndA, selectedAnswer)
            : UpdateMultiChoiceAnswer(currentAnswer, selectedAnswer);
        qAndA.SetCurrentUserAnswer(newAnswerType);
        detailsVM.HandleAnswerChange(newAnswerType);
    }

    MultiChoiceAnswerType UpdateMultiChoiceAnswer(MultiChoiceAnswerType previousAnswer, ConnectionNode<Options> toggledOption)
    {
        var choices = previousAnswer.Choices.Edges;
        // Choices are matched by option Pk. For example, toggling 5 on choices [3,5] gives [3],
        // and toggling 7 gives [3,7].
        var existingChoiceIdx = choices.FindIndex(c => c.Node.Option.Pk == toggledOption.Node.Pk);
        if (existingChoiceIdx >= 0)
        {
            choices.RemoveAt(existingChoiceIdx);
        }
        else
        {
            var multiChoice = new Choice { Option = toggledOption.Node };
            var multiNode = new ConnectionNode<Choice> { Node = multiChoice };
            choices.Add(multiNode);
        }
        // The previous answer's edge list is changed in place, and the same object is returned.
        return previousAnswer;
    }

    MultiChoiceAnswerType CreateMultiChoiceAnswer(QuestionAndAnswers qAndA, ConnectionNode<Options> selectedAnswer)
    {
        var item = new Models.Item
        {
            Pk = qAndA.Question.Pk,
            Type = "multi_option"
        };

        // Only the Pk and Title of the selected option are copied into the new choice.
        var options = new Options
        {
            Pk = selectedAnswer.Node.Pk,
            Title = selectedAnswer.Node.Title
        };
        var choice = new Choice { Option = options };
        var node = new ConnectionNode<Choice> { Node = choice };
        var choices = new Connection<Choice> { Edges = [node] };

        return new MultiChoiceAnswerType
        {
            Item = item,
            Choices = choices
        };
    }
}
