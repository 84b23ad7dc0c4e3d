using DralaVan.Modules.Reviews.Models;

namespace DralaVan.Modules.Reviews.Views;

/// <summary>
/// The option row loaders that InitializeComponent (QuestionMultiChoice.cs) hands to the four option
/// lists: employee/manager, single choice (radio buttons) and multiple choice (check boxes).
/// </summary>
public partial class QuestionMultiChoice
{
    private sealed class EmployeeSingleChoiceOptionTemplate
    {
        internal object[] parentValues;
        internal QuestionMultiChoice root;

        internal object LoadDataTemplate() => root.CreateChoiceTemplate().CreateContent();
    }

    private sealed partial class EmployeeMultiChoiceOptionTemplate
    {
        internal object[] parentValues;
        internal QuestionMultiChoice root;
    }

    private sealed class ManagerSingleChoiceOptionTemplate
    {
        internal object[] parentValues;
        internal QuestionMultiChoice root;

        internal object LoadDataTemplate()
        {
            var choice = new RadioButton();
            choice.SetBinding(RadioButton.ContentProperty, new Binding("Node.Title"));
            choice.SetBinding(RadioButton.GroupNameProperty, new Binding("Question.Pk",
                source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(QuestionAndAnswers))));
            choice.CheckedChanged += root.MultiChoice_OnCheckedChanged;

            var isChecked = new MultiBinding { Mode = BindingMode.OneWay, Converter = root.FindMultiValueConverter("AnswerIsSelectedBoolConverter") };
            isChecked.Bindings.Add(new Binding("Node.Pk"));
            isChecked.Bindings.Add(new Binding("ManagerAnswer.Node.Choices.Edges",
                source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(QuestionAndAnswers))));
            choice.SetBinding(RadioButton.IsCheckedProperty, isChecked);
            return choice;
        }
    }

    private sealed class ManagerMultiChoiceOptionTemplate
    {
        internal object[] parentValues;
        internal QuestionMultiChoice root;

        internal object LoadDataTemplate() => root.CreateChoiceItemTemplate().CreateContent();
    }
}
