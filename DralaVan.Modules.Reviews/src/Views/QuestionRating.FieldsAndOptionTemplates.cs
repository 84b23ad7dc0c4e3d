using DralaVan.Modules.Reviews.Extensions;
using DralaVan.Modules.Reviews.Helpers;
using DralaVan.Modules.Reviews.Models;
using DralaVan.Shared.Controls;
using DataTemplate = Microsoft.Maui.Controls.DataTemplate;

namespace DralaVan.Modules.Reviews.Views
{
    public partial class QuestionRating : ContentView
    {
        private CustomEditor EmployeeCommentInput;
        private CustomEditor CommentInputManager;

        /// <summary>
        /// One employee rating option: a radio button named "EmployeeInput" showing the option's
        /// label, checked when it holds the employee's chosen value.
        /// </summary>
        private object LoadEmployeeRatingOptionTemplate()
        {
            var radioButton = new RadioButton { StyleId = "EmployeeInput" };
            radioButton.SetBinding(RadioButton.ContentProperty, new Binding("Node.Label"));
            radioButton.SetBinding(RadioButton.GroupNameProperty, new Binding("Question.Pk",
                source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(QuestionAndAnswers))));
            radioButton.CheckedChanged += RatingQuestion_OnCheckedChanged;

            var isSelectedBinding = new MultiBinding
            {
                Mode = BindingMode.OneWay,
                Converter = GetStaticResource("AnswerIsSelectedBoolConverter") as IMultiValueConverter
            };
            isSelectedBinding.Bindings.Add(new Binding("Node.Value"));
            isSelectedBinding.Bindings.Add(new Binding("EmployeeAnswer.Node.ChoiceValue",
                source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(QuestionAndAnswers))));
            radioButton.SetBinding(RadioButton.IsCheckedProperty, isSelectedBinding);
            return radioButton;
        }

        private object LoadManagerRatingOptionTemplate() => CreateRatingAnswerTemplate().CreateContent();
    }
}
