/*
 * Turns edits in a review question's text editors into answers. When an editor's Text property
 * changes, it finds the nearest ancestor bound to a ReviewDetailsViewModel, builds a text answer
 * keyed to the bound question, stores it on the QuestionAndAnswers and passes it to the view
 * model.
 */
using DralaVan.Modules.Reviews.ViewModels;
using DralaVan.Modules.Reviews.Models;
using DralaVan.Shared.Controls;
using DralaVan.Modules.Reviews.Helpers;
using System.ComponentModel;
using Microsoft.Maui.Layouts;

namespace DralaVan.Modules.Reviews.Views;

public partial class QuestionText : ContentView
{
    public QuestionText()
    {
        InitializeComponent();
    }

    //Handles the QuestionText type input and creation of the item element
    private void OnTextChanged(object sender, PropertyChangedEventArgs e)
    {
        QuestionAndAnswers qAndA = this.BindingContext as QuestionAndAnswers;

        if (qAndA is not null)
        {
            CustomEditor editor = sender as CustomEditor;
            if (editor is not null && e.PropertyName == Editor.TextProperty.PropertyName && editor.Text is not null)
            {
                Element parent = this.Parent;
                if (parent is null)
                    return;
                // Walks up the parent chain. If no ancestor has the view model as its binding
                // context, the edit is dropped without saving anything.
                while (parent.BindingContext is not ReviewDetailsViewModel)
                {
                    parent = parent.Parent;
                    if (parent is null)
                        return;
                }

                ReviewDetailsViewModel viewModel = (ReviewDetailsViewModel)parent.BindingContext;

                // Edits to either employee editor are ignored when the current user is the
                // review's manager, so a manager's typing never becomes the employee's answer.
                if (editor == EmployeeInput || editor == EmployeeShortInput)
                {
                    if (viewModel.ReviewNode.ManagerUser.Pk == viewModel.CurrentUser.Pk)
                        return;
                }

                ConnectionNode<TextAnswerType> selectedAnswer = new ConnectionNode<TextAnswerType>();
                selectedAnswer.Node = new TextAnswerType(editor.Text);
                selectedAnswer.Node.PlainTextAnswer = editor.Text;

                TextAnswerType answer = CreateTextAnswer(qAndA, selectedAnswer);
                qAndA.SetCurrentUserAnswer(answer);
                viewModel.HandleAnswerChange(answer);
            }
        }
    }

    private TextAnswerType CreateTextAnswer(QuestionAndAnswers qAndA, ConnectionNode<TextAnswerType> selectedAnswer)
    {
        // The answer's item reuses the question's key with type "text". A null plain-text value is
        // stored as an empty string.
        Item item = new Item()
        {
            Pk = qAndA.Question.Pk,
            Type = "text"
        };
        return new TextAnswerType()
        {
            Item = item,
            PlainTextAnswer = selectedAnswer.Node.PlainTextAnswer ?? ""
        };
    }
}
