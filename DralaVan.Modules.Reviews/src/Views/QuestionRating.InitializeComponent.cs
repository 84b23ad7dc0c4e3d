/*
 * Builds the question-rating view in code as a root stack with a title, an employee section, a
 * manager section and an other-reviewer section. Each section's visibility is bound to view-model
 * paths, often through converters. Those converters are fetched by key, so the local Resources
 * dictionary must be assigned before any BindVisibility call. The employee and manager sections
 * each show either a gray read-only summary or an input frame with rating options and a comment
 * editor, switched by ShowEmployeeInput or ShowManagerInput and its inverse.
 */
using System.Diagnostics.CodeAnalysis;
using CommunityToolkit.Maui.Core.Extensions;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using DralaVan.Modules.Reviews.Extensions;
using DralaVan.Modules.Reviews.Helpers;
using DralaVan.Modules.Reviews.Models;
using DralaVan.Modules.Reviews.ViewModels;
using DralaVan.Shared.Controls;

namespace DralaVan.Modules.Reviews.Views;

public partial class QuestionRating : ContentView
{
    /// <summary>
    /// Both editor fields are assigned in the body, which lets nullable analysis treat them as
    /// non-null after construction.
    /// </summary>
    [MemberNotNull(nameof(EmployeeCommentInput), nameof(CommentInputManager))]
    private void InitializeComponent()
    {
        Resources = new ResourceDictionary
        {
            { "IntToBoolVisibilityConverter", new IntToBoolVisibilityConverter() },
            { "InverseIsNullAnswerToBoolConverter", new InverseIsNullAnswerToBoolConverter() },
            { "IsNullAnswerToBoolConverter", new IsNullAnswerToBoolConverter() },
            { "AnswerIsSelectedBoolConverter", new AnswerIsSelectedBoolConverter() }
        };

        var root = new StackLayout { Margin = new Thickness(20, 0, 20, 0) };
        root.Children.Add(new TitleAndDescription());

        // Employee section
        var employeeSection = new StackLayout { Padding = new Thickness(0, 0, 0, 10) };
        BindVisibility(employeeSection, "Question.EmployeeCanAnswer", "IntToBoolVisibilityConverter");

        var employeeSummary = CreateSummaryLayout();
        BindVisibility(employeeSummary, "ShowEmployeeInput", "InverseBoolConverter");
        employeeSummary.Children.Add(new EmployeeProfile());

        var employeeAnswerContainer = new StackLayout();
        BindVisibility(employeeAnswerContainer, "IsEmployeeAnswerVisible");

        var employeeAnswer = new StackLayout();
        BindVisibility(employeeAnswer, "EmployeeAnswer", "InverseIsNullAnswerToBoolConverter");
        employeeAnswer.Children.Add(CreateBoundLabel("EmployeeAnswer.Node.ChoiceLabel"));
        employeeAnswer.Children.Add(CreateCommentLayout("EmployeeAnswer.Node.Comment", new Thickness(0, 10, 0, 0)));
        employeeAnswerContainer.Children.Add(employeeAnswer);

        var employeeNoAnswer = new StackLayout();
        BindVisibility(employeeNoAnswer, "EmployeeAnswer", "IsNullAnswerToBoolConverter");
        var employeeNoResponse = CreateTranslatedLabel("NoResponseMessage", new Thickness(0), FontAttributes.Italic);
        BindVisibility(employeeNoResponse, "ForUserHadChanceToAnswer");
        employeeNoAnswer.Children.Add(employeeNoResponse);
        employeeAnswerContainer.Children.Add(employeeNoAnswer);
        employeeSummary.Children.Add(employeeAnswerContainer);

        var employeeNotResponded = CreateTranslatedLabel("HasntRespondedMessage", new Thickness(0), FontAttributes.Italic);
        BindVisibility(employeeNotResponded, "ForUserHadChanceToAnswer", "InverseBoolConverter");
        employeeSummary.Children.Add(employeeNotResponded);
        employeeSection.Children.Add(employeeSummary);

        EmployeeCommentInput = CreateCommentEditor("EmployeeAnswer.Node.Comment");
        var employeeInput = CreateInputFrame(new EmployeeProfile(), new DataTemplate(LoadEmployeeRatingOptionTemplate), EmployeeCommentInput);
        BindVisibility(employeeInput, "ShowEmployeeInput");
        employeeSection.Children.Add(employeeInput);
        root.Children.Add(employeeSection);

        // Manager section
        var managerSection = new StackLayout { Padding = new Thickness(0, 0, 0, 10) };
        BindVisibility(managerSection, "Question.ManagerCanAnswer", "IntToBoolVisibilityConverter");

        var managerSummary = CreateSummaryLayout();
        BindVisibility(managerSummary, "ShowManagerInput", "InverseBoolConverter");
        managerSummary.Children.Add(new ManagerProfile());

        var managerAnswerContainer = new StackLayout();
        BindVisibility(managerAnswerContainer, "IsManagerAnswerVisible");

        var managerAnswer = new StackLayout();
        BindVisibility(managerAnswer, "ManagerAnswer", "InverseIsNullAnswerToBoolConverter");
        managerAnswer.Children.Add(CreateBoundLabel("ManagerAnswer.Node.ChoiceLabel"));
        managerAnswer.Children.Add(CreateCommentLayout("ManagerAnswer.Node.Comment", new Thickness(0, 10, 0, 0)));
        managerAnswerContainer.Children.Add(managerAnswer);

        var managerNoAnswer = new StackLayout();
        BindVisibility(managerNoAnswer, "ManagerAnswer", "IsNullAnswerToBoolConverter");
        var managerNoResponse = CreateTranslatedLabel("NoResponseMessage", new Thickness(0), FontAttributes.Italic);
        BindVisibility(managerNoResponse, "ForManagerHadChanceToAnswer");
        managerNoAnswer.Children.Add(managerNoResponse);
        managerAnswerContainer.Children.Add(managerNoAnswer);
        managerSummary.Children.Add(managerAnswerContainer);

        var managerNotShared = CreateTranslatedLabel("ResponseNotSharedMessage", new Thickness(0), FontAttributes.Italic);
        BindVisibility(managerNotShared, "ForManagerHadChanceToAnswer", "InverseBoolConverter");
        managerSummary.Children.Add(managerNotShared);
        managerSection.Children.Add(managerSummary);

        CommentInputManager = CreateCommentEditor("ManagerAnswer.Node.Comment");
        var managerInput = CreateInputFrame(new ManagerProfile(), new DataTemplate(LoadManagerRatingOptionTemplate), CommentInputManager);
        BindVisibility(managerInput, "ShowManagerInput");
        managerSection.Children.Add(managerInput);
        root.Children.Add(managerSection);

        // Other reviewer section
        var otherSection = CreateSummaryLayout();
        BindVisibility(otherSection, "OtherAnswer", "InverseIsNullAnswerToBoolConverter");

        var otherAnswer = new StackLayout();
        BindVisibility(otherAnswer, "IsOtherAnswerVisible");
        otherAnswer.Children.Add(new OtherProfile());
        otherAnswer.Children.Add(CreateBoundLabel("OtherAnswer.Node.ChoiceLabel"));
        otherAnswer.Children.Add(CreateCommentLayout("OtherAnswer.Node.Comment", new Thickness(0)));
        otherSection.Children.Add(otherAnswer);
        root.Children.Add(otherSection);

        Content = root;
    }

    private StackLayout CreateSummaryLayout()
    {
        var layout = new StackLayout { Spacing = 0, Padding = new Thickness(20) };
        // The background colour is looked up by key, local dictionary first, then the
        // application's resources.
        layout.SetValue(VisualElement.BackgroundColorProperty, GetResource("Gray200"));
        return layout;
    }

    private StackLayout CreateCommentLayout(string commentPath, Thickness labelPadding)
    {
        var layout = new StackLayout();
        // The whole comment block, including its caption, is hidden when the bound comment is null
        // or empty; that converter key is not in the local dictionary, so it must come from
        // application resources.
        BindVisibility(layout, commentPath, "InverseIsNullOrEmptyToBoolConverter");
        layout.Children.Add(CreateTranslatedLabel("CommentsOptionalLabel", labelPadding));
        layout.Children.Add(CreateBoundLabel(commentPath));
        return layout;
    }

    private Frame CreateInputFrame(View profile, DataTemplate optionTemplate, CustomEditor editor)
    {
        var frame = new Frame { HasShadow = false };
        frame.SetValue(Microsoft.Maui.Controls.Frame.BorderColorProperty, GetResource("Gray100"));

        var content = new StackLayout { Padding = new Thickness(0, 10, 0, 10) };
        content.Children.Add(profile);

        var options = new StackLayout();
        // The layout repeats optionTemplate once per item in Edges; both input frames bind the
        // same options list.
        options.SetBinding(BindableLayout.ItemsSourceProperty, "Question.Rating.Options.Edges");
        BindableLayout.SetItemTemplate(options, optionTemplate);
        content.Children.Add(options);

        content.Children.Add(CreateTranslatedLabel("CommentsOptionalLabel", new Thickness(0)));

        // The editor gets its own bordered frame, separate from the outer frame's border.
        var editorFrame = new Frame { HasShadow = false, Content = editor };
        editorFrame.SetValue(Microsoft.Maui.Controls.Frame.BorderColorProperty, GetResource("Gray500"));
        content.Children.Add(editorFrame);

        frame.Content = content;
        return frame;
    }

    private CustomEditor CreateCommentEditor(string commentPath)
    {
        var editor = new CustomEditor
        {
            AutomationId = "CommentInput",
            VerticalOptions = LayoutOptions.FillAndExpand,
            Margin = new Thickness(-5, 5, 0, 0),
            AutoSize = EditorAutoSizeOption.TextChanges,
            MinimumHeightRequest = 100
        };
        editor.SetValue(VisualElement.StyleProperty, GetResource("Body_Regular"));
        editor.SetBinding(Editor.TextProperty, commentPath);
        // This hooks PropertyChanged, so the handler runs on every property change of the editor;
        // it sends an answer only when Text changed.
        editor.PropertyChanged += RatingQuestion_OnTextChanged;
        return editor;
    }

    private static Label CreateBoundLabel(string path)
    {
        var label = new Label();
        label.SetBinding(Label.TextProperty, path);
        return label;
    }

    private static Label CreateTranslatedLabel(string key, Thickness padding, FontAttributes fontAttributes = FontAttributes.None)
    {
        var label = new Label { Padding = padding, FontAttributes = fontAttributes };
        // The translation is resolved once and stored as a plain value, not a binding, so the
        // label text does not follow later changes.
        label.SetValue(Label.TextProperty, ((IMarkupExtension)new TranslateResourceExtension { Text = key }).ProvideValue(null!));
        return label;
    }

    private void BindVisibility(BindableObject target, string path, string? converterKey = null)
    {
        // With no converter key, the bound value goes to IsVisible as is, so the path must yield a
        // bool.
        var converter = converterKey == null ? null : (IValueConverter)GetResource(converterKey);
        target.SetBinding(VisualElement.IsVisibleProperty, new Binding(path, converter: converter));
    }

    private object GetResource(string key) =>
        Resources.TryGetValue(key, out var value) ? value : Application.Current!.Resources[key];
}
