/*
 * Builds a MAUI page in code that shows a feedback task and lets the user type and submit a
 * response through a bound view model. The constructor builds the controls, hides the shell bars,
 * and only then sets the view model as binding context. Every binding created earlier resolves
 * against it at that point. HasTaskDetails switches between the retry/loading layout and the
 * details-and-editor layout. Texts come from Translate; styles and colors come from FindResource.
 */
using Microsoft.Extensions.Logging;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using DralaVan.Modules.TasksAndNotifications;
using DralaVan.Modules.TasksAndNotifications.Extensions;
using DralaVan.Modules.TasksAndNotifications.ViewModels;
using DralaVan.Shared.Behaviors;
using DralaVan.Shared.Controls;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Views;
using SharedExtensions = DralaVan.Shared.Extensions;

namespace DralaVan.Modules.TasksAndNotifications.Views;

public partial class FeedbackRequest : ContentPage
{
    private readonly ILogger _logger;

    private Button VisitZallariaDotComOnError;
    private Grid TaskTitle;
    private Label TaskType;
    private Grid TaskHeaders;
    private Label RequestedBy;
    private Label RequestedOn;
    private Grid TaskDetails;
    private Label Topic;
    private Label NoteFrom;
    private Label NoteFromData;
    private CustomEditor FeedbackEditor;
    private Label NoteCharactersLeftLabel;
    private Button Submit;
    private Button VisitZallariaDotCom;

    public FeedbackRequest(FeedbackRequestViewModel vm, ILogger<FeedbackRequest> logger)
    {
        _logger = logger;
        InitializeComponent();
        Shell.SetNavBarIsVisible(this, false);
        Shell.SetTabBarIsVisible(this, false);
        BindingContext = vm;
    }

    private void InitializeComponent()
    {
        Shell.SetNavBarIsVisible(this, false);
        Shell.SetTabBarIsVisible(this, false);

        var header = new PageHeader();
        header.SetValue(PageHeader.PageTitleProperty, Translate("TaskDetails"));

        // Loading / error state
        var retryView = new RetryLoadingView
        {
            AutomationId = "RefreshObj",
            VerticalOptions = LayoutOptions.CenterAndExpand
        };
        retryView.SetValue(RetryLoadingView.ErrorTextProperty, Translate("TaskDetailsRefreshError"));
        retryView.SetValue(RetryLoadingView.LoadingTextProperty, Translate("LoadingTaskDetails"));
        retryView.SetValue(RetryLoadingView.NoDataHeaderTextProperty, Translate("TaskDetailsNotAvailableHeader"));
        retryView.SetValue(RetryLoadingView.NoDataTextProperty, Translate("TaskDetailsNotAvailableDetail"));
        retryView.SetBinding(RetryLoadingView.RefreshObjectProperty, new Binding("RefreshObj"));

        VisitZallariaDotComOnError = new Button
        {
            Margin = new Thickness(0, 40, 0, 0),
            AutomationId = "VisitZallariaDotComOnError",
            IsVisible = false,
            Style = (Style)FindResource("PrimaryButton")
        };
        Grid.SetRow(VisitZallariaDotComOnError, 8);
        Grid.SetColumn(VisitZallariaDotComOnError, 0);
        VisitZallariaDotComOnError.SetBinding(Button.CommandProperty, new Binding("GotoZallariaWebCommand"));
        VisitZallariaDotComOnError.SetValue(Button.TextProperty, Translate("VisitZallariaDotCom"));

        var refreshLayout = new StackLayout
        {
            Padding = new Thickness(25, 0, 25, 0),
            AutomationId = "slRefreshView",
            HorizontalOptions = LayoutOptions.FillAndExpand,
            VerticalOptions = LayoutOptions.CenterAndExpand
        };
        refreshLayout.SetBinding(VisualElement.IsVisibleProperty,
            new Binding("HasTaskDetails", converter: (IValueConverter)FindResource("InverseBoolConverter")));
        refreshLayout.Children.Add(retryView);
        refreshLayout.Children.Add(VisitZallariaDotComOnError);

        // Task title
        TaskType = new Label
        {
            AutomationId = "TaskType",
            Style = (Style)FindResource("Body_Regular")
        };
        Grid.SetRow(TaskType, 0);
        Grid.SetColumn(TaskType, 0);
        TaskType.SetBinding(Label.TextProperty, new Binding("EmployeeTask.TaskTypeDisplay"));

        var taskDescription = new Label
        {
            Margin = new Thickness(0, 5, 0, 0),
            AutomationId = "TaskDescriptionData",
            Style = (Style)FindResource("H4")
        };
        Grid.SetRow(taskDescription, 1);
        Grid.SetColumn(taskDescription, 0);
        taskDescription.SetBinding(Label.TextProperty, new Binding("EmployeeTask.TaskDescription"));

        TaskTitle = new Grid
        {
            Margin = new Thickness(24, 20),
            RowSpacing = 5,
            ColumnDefinitions = { new ColumnDefinition(GridLength.Star) },
            RowDefinitions =
            {
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto)
            }
        };
        TaskTitle.Children.Add(TaskType);
        TaskTitle.Children.Add(taskDescription);

        var firstSeparator = new BoxView
        {
            BackgroundColor = (Color)FindResource("Gray100"),
            HeightRequest = 1
        };

        // Requester and date
        RequestedBy = new Label
        {
            AutomationId = "RequestedBy",
            Style = (Style)FindResource("Body_Regular")
        };
        Grid.SetRow(RequestedBy, 0);
        Grid.SetColumn(RequestedBy, 0);
        RequestedBy.SetValue(Label.TextProperty, Translate("RequestedBy"));

        var requestedByData = new Label
        {
            AutomationId = "RequestedByData",
            Style = (Style)FindResource("H5")
        };
        Grid.SetRow(requestedByData, 1);
        Grid.SetColumn(requestedByData, 0);
        requestedByData.SetBinding(Label.TextProperty, new Binding("FeedbackDetails.RequestorFullName"));

        RequestedOn = new Label
        {
            Margin = new Thickness(0, 20, 0, 0),
            AutomationId = "RequestedOn",
            Style = (Style)FindResource("Body_Regular")
        };
        Grid.SetRow(RequestedOn, 2);
        Grid.SetColumn(RequestedOn, 0);
        RequestedOn.SetValue(Label.TextProperty, Translate("RequestedOn"));

        var requestedOnData = new Label
        {
            AutomationId = "RequestedOnData",
            Style = (Style)FindResource("H5")
        };
        Grid.SetRow(requestedOnData, 3);
        Grid.SetColumn(requestedOnData, 0);
        requestedOnData.SetBinding(Label.TextProperty, new Binding("FeedbackDetails.DisplayFeedbackRequestDate"));

        TaskHeaders = new Grid
        {
            Margin = new Thickness(24, 20),
            RowSpacing = 5,
            ColumnDefinitions = { new ColumnDefinition(GridLength.Star) },
            RowDefinitions =
            {
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto)
            }
        };
        TaskHeaders.Children.Add(RequestedBy);
        TaskHeaders.Children.Add(requestedByData);
        TaskHeaders.Children.Add(RequestedOn);
        TaskHeaders.Children.Add(requestedOnData);

        var secondSeparator = new BoxView
        {
            BackgroundColor = (Color)FindResource("Gray100"),
            HeightRequest = 1
        };

        // Details and response
        Topic = new Label
        {
            AutomationId = "Topic",
            Style = (Style)FindResource("Body_Regular"),
            Text = "Topic"
        };
        Grid.SetRow(Topic, 0);
        Grid.SetColumn(Topic, 0);

        var topicData = new Label
        {
            AutomationId = "TopicData",
            Style = (Style)FindResource("H5")
        };
        Grid.SetRow(topicData, 1);
        Grid.SetColumn(topicData, 0);
        topicData.SetBinding(Label.TextProperty, new Binding("FeedbackDetails.Topic"));

        NoteFrom = new Label
        {
            Margin = new Thickness(0, 20, 0, 0),
            AutomationId = "NoteFrom",
            Style = (Style)FindResource("Body_Regular")
        };
        Grid.SetRow(NoteFrom, 2);
        Grid.SetColumn(NoteFrom, 0);
        NoteFrom.SetBinding(Label.TextProperty, new Binding("FeedbackDetails.DisplayNoteFrom"));

        NoteFromData = new Label
        {
            AutomationId = "NoteFromData",
            Style = (Style)FindResource("H5")
        };
        Grid.SetRow(NoteFromData, 3);
        Grid.SetColumn(NoteFromData, 0);
        NoteFromData.SetBinding(Label.TextProperty, new Binding("FeedbackDetails.QuestionFormatted"));

        var asteriskLabel = new Label
        {
            AutomationId = "lblAsterix",
            Style = (Style)FindResource("H3"),
            Text = "*",
            TextColor = (Color)FindResource("error-default")
        };

        var feedbackForLabel = new Label
        {
            AutomationId = "lblFeedbackRquestFor",
            Style = (Style)FindResource("Body_Regular")
        };
        feedbackForLabel.SetBinding(Label.TextProperty, new Binding("FeedbackForText"));

        var feedbackForLayout = new StackLayout
        {
            Margin = new Thickness(0, 20, 0, 0),
            HorizontalOptions = LayoutOptions.FillAndExpand,
            Orientation = StackOrientation.Horizontal,
            Spacing = 6
        };
        Grid.SetRow(feedbackForLayout, 4);
        Grid.SetColumn(feedbackForLayout, 0);
        feedbackForLayout.Children.Add(asteriskLabel);
        feedbackForLayout.Children.Add(feedbackForLabel);

        var textChangedBehavior = new EventToCommandBehavior();
        textChangedBehavior.SetBinding(EventToCommandBehavior.CommandProperty, new Binding("EditorTextChangedCommand"));
        textChangedBehavior.SetValue(EventToCommandBehavior.EventNameProperty, "TextChanged");

        FeedbackEditor = new CustomEditor
        {
            Margin = new Thickness(0, 5, 15, 0),
            AutomationId = "FeedbackEditor",
            HeightRequest = 120,
            HorizontalOptions = LayoutOptions.Fill,
            PlaceholderColor = (Color)FindResource("Gray400"),
            Style = (Style)FindResource("Editor_Form"),
            TextColor = (Color)FindResource("Gray500"),
            VerticalOptions = LayoutOptions.StartAndExpand
        };
        FeedbackEditor.SetValue(Editor.PlaceholderProperty, Translate("AddYourFeedback"));
        FeedbackEditor.SetBinding(Editor.TextProperty, new Binding("FeedbackDetails.Response"));
        FeedbackEditor.Behaviors.Add(textChangedBehavior);

        var editorFrame = new Frame
        {
            Padding = new Thickness(5, 0),
            AutomationId = "FeedbackEditorFrame",
            BackgroundColor = (Color)FindResource("White"),
            BorderColor = (Color)FindResource("Gray500"),
            CornerRadius = 4f,
            HasShadow = false,
            VerticalOptions = LayoutOptions.Center,
            Content = FeedbackEditor
        };
        Grid.SetRow(editorFrame, 5);
        Grid.SetColumn(editorFrame, 0);

        NoteCharactersLeftLabel = new Label
        {
            Margin = new Thickness(0),
            AutomationId = "NoteCharactersLeftLabel",
            HorizontalOptions = LayoutOptions.End,
            Style = (Style)FindResource("Body_Regular"),
            VerticalOptions = LayoutOptions.Start
        };
        Grid.SetRow(NoteCharactersLeftLabel, 6);
        Grid.SetColumn(NoteCharactersLeftLabel, 0);
        NoteCharactersLeftLabel.SetBinding(Label.TextProperty, new Binding("TextCounter"));

        TaskDetails = new Grid
        {
            Margin = new Thickness(24, 20, 24, 0),
            AutomationId = "TaskDetails",
            RowSpacing = 5,
            ColumnDefinitions = { new ColumnDefinition(GridLength.Star) },
            RowDefinitions =
            {
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto)
            }
        };
        TaskDetails.Children.Add(Topic);
        TaskDetails.Children.Add(topicData);
        TaskDetails.Children.Add(NoteFrom);
        TaskDetails.Children.Add(NoteFromData);
        TaskDetails.Children.Add(feedbackForLayout);
        TaskDetails.Children.Add(editorFrame);
        TaskDetails.Children.Add(NoteCharactersLeftLabel);

        // Actions
        Submit = new Button
        {
            Margin = new Thickness(24, 20, 24, 0),
            AutomationId = "Submit",
            Style = (Style)FindResource("PrimaryButton")
        };
        Submit.SetBinding(Button.CommandProperty, new Binding("SubmitFeedbackCommand"));
        Submit.SetValue(Button.TextProperty,
            ((IMarkupExtension)new SharedExtensions.TranslateResourceExtension { Text = "Submit" }).ProvideValue(null));

        VisitZallariaDotCom = new Button
        {
            Margin = new Thickness(24, 20),
            AutomationId = "VisitZallariaDorComLink",
            Style = (Style)FindResource("SecondaryButton")
        };
        VisitZallariaDotCom.SetBinding(Button.CommandProperty, new Binding("GotoZallariaWebCommand"));
        VisitZallariaDotCom.SetValue(Button.TextProperty, Translate("VisitZallariaDotCom"));

        var detailsLayout = new StackLayout
        {
            Orientation = StackOrientation.Vertical,
            Spacing = 0
        };
        detailsLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasTaskDetails"));
        detailsLayout.Children.Add(TaskTitle);
        detailsLayout.Children.Add(firstSeparator);
        detailsLayout.Children.Add(TaskHeaders);
        detailsLayout.Children.Add(secondSeparator);
        detailsLayout.Children.Add(TaskDetails);
        detailsLayout.Children.Add(Submit);
        detailsLayout.Children.Add(VisitZallariaDotCom);

        var scrollContent = new StackLayout
        {
            VerticalOptions = LayoutOptions.FillAndExpand
        };
        scrollContent.Children.Add(refreshLayout);
        scrollContent.Children.Add(detailsLayout);

        var scrollView = new ScrollView
        {
            VerticalOptions = LayoutOptions.FillAndExpand,
            VerticalScrollBarVisibility = ScrollBarVisibility.Never,
            Content = scrollContent
        };

        var root = new StackLayout();
        root.Children.Add(header);
        root.Children.Add(scrollView);

        Content = root;
    }

    private static object Translate(string key)
    {
        // Runs the translation markup extension directly, passing no service provider.
        return ((IMarkupExtension)new TranslateResourceExtension { Text = key }).ProvideValue(null);
    }

    private object FindResource(string key)
    {
        // Resources on the page win over those on the application. A key missing from both returns
        // null.
        if (Resources.TryGetValue(key, out var value))
            return value;
        if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
            return value;
        return null;
    }
}
