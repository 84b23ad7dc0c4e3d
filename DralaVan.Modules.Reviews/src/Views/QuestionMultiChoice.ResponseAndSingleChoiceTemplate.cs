/*
 * Builds the item template for a single-choice question: each radio button shows a choice's title
 * and is grouped by the enclosing question's key, so only one can be checked. Its checked state is
 * derived from the question's saved answer, and user changes go to MultiChoice_OnCheckedChanged.
 */
using System;

using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

using DralaVan.Modules.Reviews.Helpers;
using DralaVan.Modules.Reviews.Models;

using CommunityToolkit.Mvvm.Input;

namespace DralaVan.Modules.Reviews.Views
{
    public partial class QuestionMultiChoice : ContentView
    {
        /// <summary>
        /// The view's binding context doubles as the selected question, and setting it raises a
        /// change notice for this property.
        /// </summary>
        public QuestionAndAnswers SelectedQuestionResponse
        {
            get => BindingContext as QuestionAndAnswers;
            set
            {
                BindingContext = value;
                OnPropertyChanged();
            }
        }

        DataTemplate CreateChoiceTemplate()
        {
            return new DataTemplate(() =>
            {
                var choice = new RadioButton { StyleId = "EmployeeInputSingle" };

                choice.SetBinding(RadioButton.ContentProperty, new Binding("Node.Title"));
                // Every button under the same question shares this group name, so buttons of
                // different questions don't uncheck each other.
                choice.SetBinding(RadioButton.GroupNameProperty, new Binding("Question.Pk",
                    source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(QuestionAndAnswers))));
                choice.CheckedChanged += MultiChoice_OnCheckedChanged;

                object converter = null;
                // The converter is looked up in the view's resources first, then in the
                // application's; if neither has it, the binding gets no converter.
                if (!Resources.TryGetValue("AnswerIsSelectedBoolConverter", out converter))
                    Application.Current?.Resources.TryGetValue("AnswerIsSelectedBoolConverter", out converter);

                var isChecked = new MultiBinding
                {
                    Mode = BindingMode.OneWay,
                    Converter = converter as IMultiValueConverter
                };
                // The converter receives this choice's key alongside the answer's chosen edges.
                isChecked.Bindings.Add(new Binding("Node.Pk"));
                isChecked.Bindings.Add(new Binding("EmployeeAnswer.Node.Choices.Edges",
                    source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(QuestionAndAnswers))));
                choice.SetBinding(RadioButton.IsCheckedProperty, isChecked);

                return choice;
            });
        }
    }
}
