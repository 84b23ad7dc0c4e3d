/*
 * Builds the item template for rating answers as radio buttons. Each button is labelled from its
 * node, grouped by the enclosing question's Pk so one answer per question can be checked, and
 * shown checked when its value matches the manager's chosen value.
 */
using Microsoft.Maui.Controls;
using DralaVan.Modules.Reviews.Models;

namespace DralaVan.Modules.Reviews.Views;

public partial class QuestionRating : ContentView
{
    private DataTemplate CreateRatingAnswerTemplate()
    {
        return new DataTemplate(() =>
        {
            var radioButton = new RadioButton();

            radioButton.SetBinding(RadioButton.ContentProperty, new Binding("Node.Label"));
            // The group name comes from the nearest ancestor binding context of type
            // QuestionAndAnswers, so buttons under different questions don't uncheck each other.
            radioButton.SetBinding(
                RadioButton.GroupNameProperty,
                new Binding("Question.Pk", source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(QuestionAndAnswers))));
            radioButton.CheckedChanged += RatingQuestion_OnCheckedChanged;

            // One-way, so a user's tap doesn't write back through this binding and reaches code
            // only through CheckedChanged.
            var isSelectedBinding = new MultiBinding
            {
                Mode = BindingMode.OneWay,
                Converter = GetStaticResource("AnswerIsSelectedBoolConverter") as IMultiValueConverter
            };
            isSelectedBinding.Bindings.Add(new Binding("Node.Value"));
            isSelectedBinding.Bindings.Add(
                new Binding("ManagerAnswer.Node.ChoiceValue", source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(QuestionAndAnswers))));
            radioButton.SetBinding(RadioButton.IsCheckedProperty, isSelectedBinding);

            return radioButton;
        });
    }

    private object GetStaticResource(string key)
    {
        if (Resources != null && Resources.TryGetValue(key, out var value))
            return value;

        // Falls back to application resources, then null if neither has the key.
        if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
            return value;

        return null;
    }
}
