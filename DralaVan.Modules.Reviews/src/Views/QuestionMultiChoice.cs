using System.Collections.Generic;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using DralaVan.Modules.Reviews.Extensions;
using DralaVan.Modules.Reviews.Helpers;

namespace DralaVan.Modules.Reviews.Views {
    public partial class QuestionMultiChoice : ContentView {

        [System.CodeDom.Compiler.GeneratedCode("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
        private void InitializeComponent() {
            object StaticResource(string key) {
                if (Resources.TryGetValue(key, out var value))
                    return value;
                if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
                    return value;
                throw new KeyNotFoundException($"StaticResource not found for key {key}");
            }

            object Translate(string key) {
                var extension = new TranslateResourceExtension();
                extension.Text = key;
                return ((IMarkupExtension)extension).ProvideValue(null);
            }

            var intToBoolVisibilityConverter = new IntToBoolVisibilityConverter();
            var inverseIsNullAnswerToBoolConverter = new InverseIsNullAnswerToBoolConverter();
            var isNullAnswerToBoolConverter = new IsNullAnswerToBoolConverter();
            var answerIsSelectedBoolConverter = new AnswerIsSelectedBoolConverter();
            var lastItemInListConverter = new IsLastItemInListConverter();

            var resources = new ResourceDictionary();
            resources.Add("IntToBoolVisibilityConverter", intToBoolVisibilityConverter);
            resources.Add("InverseIsNullAnswerToBoolConverter", inverseIsNullAnswerToBoolConverter);
            resources.Add("IsNullAnswerToBoolConverter", isNullAnswerToBoolConverter);
            resources.Add("AnswerIsSelectedBoolConverter", answerIsSelectedBoolConverter);
            resources.Add("LastItemInListConverter", lastItemInListConverter);
            Resources = resources;

            var inverseBoolConverter = (IValueConverter)StaticResource("InverseBoolConverter");

            var container = new StackLayout();
            container.Margin = new Thickness(20, 0, 20, 0);
            container.Children.Add(new TitleAndDescription());

            // Employee section
            var employeeSection = new StackLayout();
            employeeSection.SetBinding(VisualElement.IsVisibleProperty, new Binding("Question.EmployeeCanAnswer", converter: intToBoolVisibilityConverter));
            employeeSection.Padding = new Thickness(0, 0, 0, 10);

            var employeeAnswerContainer = new StackLayout();
            employeeAnswerContainer.Spacing = 0;
            employeeAnswerContainer.SetValue(VisualElement.BackgroundColorProperty, StaticResource("Gray200"));
            employeeAnswerContainer.Padding = new Thickness(20);
            employeeAnswerContainer.SetBinding(VisualElement.IsVisibleProperty, new Binding("ShowEmployeeInput", converter: inverseBoolConverter));
            employeeAnswerContainer.Children.Add(new EmployeeProfile());

            var employeeAnswerVisibleContainer = new StackLayout();
            employeeAnswerVisibleContainer.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsEmployeeAnswerVisible"));

            var employeeAnsweredContainer = new StackLayout();
            employeeAnsweredContainer.SetBinding(VisualElement.IsVisibleProperty, new Binding("EmployeeAnswer", converter: inverseIsNullAnswerToBoolConverter));

            var employeeSingleAnswerContainer = new StackLayout();
            employeeSingleAnswerContainer.SetBinding(VisualElement.IsVisibleProperty, new Binding("Question.SingleChoice"));
            var employeeSingleAnswer = new Label();
            employeeSingleAnswer.SetBinding(Label.TextProperty, new Binding("EmployeeAnswer.Node.Choices.Edges[0].Node.Option.Title"));
            employeeSingleAnswerContainer.Children.Add(employeeSingleAnswer);
            employeeAnsweredContainer.Children.Add(employeeSingleAnswerContainer);

            var employeeMultiAnswerContainer = new StackLayout();
            employeeMultiAnswerContainer.SetBinding(VisualElement.IsVisibleProperty, new Binding("Question.SingleChoice", converter: inverseBoolConverter));
            var employeeMultiAnswer = new Label();
            employeeMultiAnswer.SetBinding(Label.TextProperty, new Binding("EmployeeAnswer.Node.Choices.Edges", converter: lastItemInListConverter));
            employeeMultiAnswerContainer.Children.Add(employeeMultiAnswer);
            employeeAnsweredContainer.Children.Add(employeeMultiAnswerContainer);
            employeeAnswerVisibleContainer.Children.Add(employeeAnsweredContainer);

            var employeeNoAnswerContainer = new StackLayout();
            employeeNoAnswerContainer.SetBinding(VisualElement.IsVisibleProperty, new Binding("EmployeeAnswer", converter: isNullAnswerToBoolConverter));
            var employeeNoResponse = new Label();
            employeeNoResponse.SetValue(Label.TextProperty, Translate("NoResponseMessage"));
            employeeNoResponse.FontAttributes = FontAttributes.Italic;
            employeeNoResponse.SetBinding(VisualElement.IsVisibleProperty, new Binding("ForUserHadChanceToAnswer"));
            employeeNoAnswerContainer.Children.Add(employeeNoResponse);
            employeeAnswerVisibleContainer.Children.Add(employeeNoAnswerContainer);
            employeeAnswerContainer.Children.Add(employeeAnswerVisibleContainer);

            var employeeHasntResponded = new Label();
            employeeHasntResponded.SetValue(Label.TextProperty, Translate("HasntRespondedMessage"));
            employeeHasntResponded.FontAttributes = FontAttributes.Italic;
            employeeHasntResponded.SetBinding(VisualElement.IsVisibleProperty, new Binding("ForUserHadChanceToAnswer", converter: inverseBoolConverter));
            employeeAnswerContainer.Children.Add(employeeHasntResponded);
            employeeSection.Children.Add(employeeAnswerContainer);

            var employeeInputFrame = new Frame();
            employeeInputFrame.SetValue(Microsoft.Maui.Controls.Frame.BorderColorProperty, StaticResource("Gray100"));
            employeeInputFrame.SetBinding(VisualElement.IsVisibleProperty, new Binding("ShowEmployeeInput"));
            employeeInputFrame.HasShadow = false;

            var employeeInputContent = new StackLayout();
            employeeInputContent.Padding = new Thickness(0, 10, 0, 10);
            employeeInputContent.Children.Add(new EmployeeProfile());

            var employeeSingleChoiceOptions = new StackLayout();
            employeeSingleChoiceOptions.SetBinding(BindableLayout.ItemsSourceProperty, new Binding("Question.Options.Edges"));
            employeeSingleChoiceOptions.SetBinding(VisualElement.IsVisibleProperty, new Binding("Question.SingleChoice"));
            var employeeSingleChoiceTemplate = new DataTemplate();
            var employeeSingleChoiceLoader = new EmployeeSingleChoiceOptionTemplate();
            employeeSingleChoiceLoader.parentValues = new object[] { employeeSingleChoiceTemplate, employeeSingleChoiceOptions, employeeInputContent, employeeInputFrame, employeeSection, container, this };
            employeeSingleChoiceLoader.root = this;
            employeeSingleChoiceTemplate.LoadTemplate = employeeSingleChoiceLoader.LoadDataTemplate;
            BindableLayout.SetItemTemplate(employeeSingleChoiceOptions, employeeSingleChoiceTemplate);
            employeeInputContent.Children.Add(employeeSingleChoiceOptions);

            var employeeMultiChoiceOptions = new StackLayout();
            employeeMultiChoiceOptions.SetBinding(BindableLayout.ItemsSourceProperty, new Binding("Question.Options.Edges"));
            employeeMultiChoiceOptions.SetBinding(VisualElement.IsVisibleProperty, new Binding("Question.SingleChoice", converter: inverseBoolConverter));
            var employeeMultiChoiceTemplate = new DataTemplate();
            var employeeMultiChoiceLoader = new EmployeeMultiChoiceOptionTemplate();
            employeeMultiChoiceLoader.parentValues = new object[] { employeeMultiChoiceTemplate, employeeMultiChoiceOptions, employeeInputContent, employeeInputFrame, employeeSection, container, this };
            employeeMultiChoiceLoader.root = this;
            employeeMultiChoiceTemplate.LoadTemplate = employeeMultiChoiceLoader.LoadDataTemplate;
            BindableLayout.SetItemTemplate(employeeMultiChoiceOptions, employeeMultiChoiceTemplate);
            employeeInputContent.Children.Add(employeeMultiChoiceOptions);

            employeeInputFrame.Content = employeeInputContent;
            employeeSection.Children.Add(employeeInputFrame);
            container.Children.Add(employeeSection);

            // Manager section
            var managerSection = new StackLayout();
            managerSection.SetBinding(VisualElement.IsVisibleProperty, new Binding("Question.ManagerCanAnswer", converter: intToBoolVisibilityConverter));
            managerSection.Padding = new Thickness(0, 0, 0, 10);

            var managerAnswerContainer = new StackLayout();
            managerAnswerContainer.Spacing = 0;
            managerAnswerContainer.SetValue(VisualElement.BackgroundColorProperty, StaticResource("Gray200"));
            managerAnswerContainer.Padding = new Thickness(20);
            managerAnswerContainer.SetBinding(VisualElement.IsVisibleProperty, new Binding("ShowManagerInput", converter: inverseBoolConverter));
            managerAnswerContainer.Children.Add(new ManagerProfile());

            var managerAnswerVisibleContainer = new StackLayout();
            managerAnswerVisibleContainer.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsManagerAnswerVisible"));

            var managerAnsweredContainer = new StackLayout();
            managerAnsweredContainer.SetBinding(VisualElement.IsVisibleProperty, new Binding("ManagerAnswer", converter: inverseIsNullAnswerToBoolConverter));

            var managerSingleAnswerContainer = new StackLayout();
            managerSingleAnswerContainer.SetBinding(VisualElement.IsVisibleProperty, new Binding("Question.SingleChoice"));
            var managerSingleAnswer = new Label();
            managerSingleAnswer.SetBinding(Label.TextProperty, new Binding("ManagerAnswer.Node.Choices.Edges[0].Node.Option.Title"));
            managerSingleAnswerContainer.Children.Add(managerSingleAnswer);
            managerAnsweredContainer.Children.Add(managerSingleAnswerContainer);

            var managerMultiAnswerContainer = new StackLayout();
            managerMultiAnswerContainer.SetBinding(VisualElement.IsVisibleProperty, new Binding("Question.SingleChoice", converter: inverseBoolConverter));
            var managerMultiAnswer = new Label();
            managerMultiAnswer.SetBinding(Label.TextProperty, new Binding("ManagerAnswer.Node.Choices.Edges", converter: lastItemInListConverter));
            managerMultiAnswerContainer.Children.Add(managerMultiAnswer);
            managerAnsweredContainer.Children.Add(managerMultiAnswerContainer);
            managerAnswerVisibleContainer.Children.Add(managerAnsweredContainer);

            var managerNoAnswerContainer = new StackLayout();
            managerNoAnswerContainer.SetBinding(VisualElement.IsVisibleProperty, new Binding("ManagerAnswer", converter: isNullAnswerToBoolConverter));
            var managerNoResponse = new Label();
            managerNoResponse.SetValue(Label.TextProperty, Translate("NoResponseMessage"));
            managerNoResponse.FontAttributes = FontAttributes.Italic;
            managerNoResponse.SetBinding(VisualElement.IsVisibleProperty, new Binding("ForManagerHadChanceToAnswer"));
            managerNoAnswerContainer.Children.Add(managerNoResponse);
            managerAnswerVisibleContainer.Children.Add(managerNoAnswerContainer);
            managerAnswerContainer.Children.Add(managerAnswerVisibleContainer);

            var managerResponseNotShared = new Label();
            managerResponseNotShared.SetValue(Label.TextProperty, Translate("ResponseNotSharedMessage"));
            managerResponseNotShared.FontAttributes = FontAttributes.Italic;
            managerResponseNotShared.SetBinding(VisualElement.IsVisibleProperty, new Binding("ForManagerHadChanceToAnswer", converter: inverseBoolConverter));
            managerAnswerContainer.Children.Add(managerResponseNotShared);
            managerSection.Children.Add(managerAnswerContainer);

            var managerInputFrame = new Frame();
            managerInputFrame.SetValue(Microsoft.Maui.Controls.Frame.BorderColorProperty, StaticResource("Gray100"));
            managerInputFrame.SetBinding(VisualElement.IsVisibleProperty, new Binding("ShowManagerInput"));
            managerInputFrame.HasShadow = false;

            var managerInputContent = new StackLayout();
            managerInputContent.Padding = new Thickness(0, 10, 0, 10);
            managerInputContent.Children.Add(new ManagerProfile());

            var managerSingleChoiceOptions = new StackLayout();
            managerSingleChoiceOptions.SetBinding(BindableLayout.ItemsSourceProperty, new Binding("Question.Options.Edges"));
            managerSingleChoiceOptions.SetBinding(VisualElement.IsVisibleProperty, new Binding("Question.SingleChoice"));
            var managerSingleChoiceTemplate = new DataTemplate();
            var managerSingleChoiceLoader = new ManagerSingleChoiceOptionTemplate();
            managerSingleChoiceLoader.parentValues = new object[] { managerSingleChoiceTemplate, managerSingleChoiceOptions, managerInputContent, managerInputFrame, managerSection, container, this };
            managerSingleChoiceLoader.root = this;
            managerSingleChoiceTemplate.LoadTemplate = managerSingleChoiceLoader.LoadDataTemplate;
            BindableLayout.SetItemTemplate(managerSingleChoiceOptions, managerSingleChoiceTemplate);
            managerInputContent.Children.Add(managerSingleChoiceOptions);

            var managerMultiChoiceOptions = new StackLayout();
            managerMultiChoiceOptions.SetBinding(BindableLayout.ItemsSourceProperty, new Binding("Question.Options.Edges"));
            managerMultiChoiceOptions.SetBinding(VisualElement.IsVisibleProperty, new Binding("Question.SingleChoice", converter: inverseBoolConverter));
            var managerMultiChoiceTemplate = new DataTemplate();
            var managerMultiChoiceLoader = new ManagerMultiChoiceOptionTemplate();
            managerMultiChoiceLoader.parentValues = new object[] { managerMultiChoiceTemplate, managerMultiChoiceOptions, managerInputContent, managerInputFrame, managerSection, container, this };
            managerMultiChoiceLoader.root = this;
            managerMultiChoiceTemplate.LoadTemplate = managerMultiChoiceLoader.LoadDataTemplate;
            BindableLayout.SetItemTemplate(managerMultiChoiceOptions, managerMultiChoiceTemplate);
            managerInputContent.Children.Add(managerMultiChoiceOptions);

            managerInputFrame.Content = managerInputContent;
            managerSection.Children.Add(managerInputFrame);
            container.Children.Add(managerSection);

            // Other reviewer section
            var otherSection = new StackLayout();
            otherSection.SetBinding(VisualElement.IsVisibleProperty, new Binding("OtherAnswer", converter: inverseIsNullAnswerToBoolConverter));
            otherSection.Spacing = 0;
            otherSection.SetValue(VisualElement.BackgroundColorProperty, StaticResource("Gray200"));
            otherSection.Padding = new Thickness(20);

            var otherAnswerVisibleContainer = new StackLayout();
            otherAnswerVisibleContainer.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsOtherAnswerVisible"));
            otherAnswerVisibleContainer.Children.Add(new OtherProfile());

            var otherSingleAnswerContainer = new StackLayout();
            otherSingleAnswerContainer.SetBinding(VisualElement.IsVisibleProperty, new Binding("Question.SingleChoice"));
            var otherSingleAnswer = new Label();
            otherSingleAnswer.SetBinding(Label.TextProperty, new Binding("OtherAnswer.Node.Choices.Edges[0].Node.Option.Title"));
            otherSingleAnswerContainer.Children.Add(otherSingleAnswer);
            otherAnswerVisibleContainer.Children.Add(otherSingleAnswerContainer);
            otherSection.Children.Add(otherAnswerVisibleContainer);
            container.Children.Add(otherSection);

            Content = container;
        }
    }
}
