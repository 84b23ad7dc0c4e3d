/*
 * Builds a code-defined feedback-request page whose HasTaskDetails binding chooses between a
 * web-link fallback and a response form.
 */
namespace DralaVan.Modules.TasksAndNotifications.Views;

using Microsoft.Maui.Controls;
using DralaVan.Modules.TasksAndNotifications.Models;
using DralaVan.Modules.TasksAndNotifications.ViewModels;

public partial class FeedbackRequest
{
    public FeedbackRequest(FeedbackRequestViewModel feedbackRequestViewModel)
    {
        InitializeComponent();
        BindingContext = feedbackRequestViewModel;
        feedbackRequestViewModel.InitializeAsync();
    }

    /// <summary>
    /// Both panels share one Grid cell.
    /// </summary>
    private void InitializeComponent()
    {
        var noDetailsView = new VerticalStackLayout { IsVisible = false };
        var noDetailsTrigger = new DataTrigger(typeof(VerticalStackLayout))
        {
            Binding = new Binding(nameof(FeedbackRequestViewModel.HasTaskDetails)),
            Value = false
        };
        noDetailsTrigger.Setters.Add(new Setter { Property = VisualElement.IsVisibleProperty, Value = true });
        noDetailsView.Triggers.Add(noDetailsTrigger);

        var refreshView = new ContentView();
        refreshView.SetBinding(BindableObject.BindingContextProperty, nameof(FeedbackRequestViewModel.RefreshObj));
        noDetailsView.Children.Add(refreshView);

        var noDetailsWebButton = new Button { Text = "Open on the web" };
        noDetailsWebButton.SetBinding(Button.CommandProperty, nameof(FeedbackRequestViewModel.GotoZallariaWebCommand));
        noDetailsView.Children.Add(noDetailsWebButton);

        var detailsView = new VerticalStackLayout { Padding = new Thickness(16), Spacing = 8 };
        detailsView.SetBinding(VisualElement.IsVisibleProperty, nameof(FeedbackRequestViewModel.HasTaskDetails));

        var taskTypeLabel = new Label { FontAttributes = FontAttributes.Bold };
        taskTypeLabel.SetBinding(Label.TextProperty, "EmployeeTask.TaskTypeDisplay");
        detailsView.Children.Add(taskTypeLabel);

        var taskDescriptionLabel = new Label();
        taskDescriptionLabel.SetBinding(Label.TextProperty, "EmployeeTask.TaskDescription");
        detailsView.Children.Add(taskDescriptionLabel);

        var requestorLabel = new Label();
        requestorLabel.SetBinding(Label.TextProperty, "FeedbackDetails.RequestorFullName");
        detailsView.Children.Add(requestorLabel);

        var requestDateLabel = new Label();
        requestDateLabel.SetBinding(Label.TextProperty, "FeedbackDetails.DisplayFeedbackRequestDate");
        detailsView.Children.Add(requestDateLabel);

        Topic = new Label();
        Topic.SetBinding(Label.TextProperty, "FeedbackDetails.Topic");
        detailsView.Children.Add(Topic);

        var noteFromLabel = new Label();
        noteFromLabel.SetBinding(Label.TextProperty, "FeedbackDetails.DisplayNoteFrom");
        detailsView.Children.Add(noteFromLabel);

        var questionLabel = new Label();
        questionLabel.SetBinding(Label.TextProperty, "FeedbackDetails.QuestionFormatted");
        detailsView.Children.Add(questionLabel);

        var feedbackForLabel = new Label();
        feedbackForLabel.SetBinding(Label.TextProperty, nameof(FeedbackRequestViewModel.FeedbackForText));
        detailsView.Children.Add(feedbackForLabel);

        var responseEditor = new Editor { AutoSize = EditorAutoSizeOption.TextChanges };
        responseEditor.SetBinding(Editor.TextProperty, "FeedbackDetails.Response", BindingMode.TwoWay);
        responseEditor.TextChanged += (sender, e) =>
        {
            var command = (BindingContext as FeedbackRequestViewModel)?.EditorTextChangedCommand;
            if (command != null && command.CanExecute(null))
            {
                command.Execute(null);
            }
        };
        detailsView.Children.Add(responseEditor);

        var textCounterLabel = new Label { HorizontalTextAlignment = TextAlignment.End };
        textCounterLabel.SetBinding(Label.TextProperty, nameof(FeedbackRequestViewModel.TextCounter));
        detailsView.Children.Add(textCounterLabel);

        var submitButton = new Button { Text = "Submit" };
        submitButton.SetBinding(Button.CommandProperty, nameof(FeedbackRequestViewModel.SubmitFeedbackCommand));
        detailsView.Children.Add(submitButton);

        var detailsWebButton = new Button { Text = "Open on the web" };
        detailsWebButton.SetBinding(Button.CommandProperty, nameof(FeedbackRequestViewModel.GotoZallariaWebCommand));
        detailsView.Children.Add(detailsWebButton);

        var root = new Grid();
        root.Children.Add(noDetailsView);
        root.Children.Add(new ScrollView { Content = detailsView });

        Content = root;
    }
}
