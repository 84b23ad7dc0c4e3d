using FFImageLoading.Maui;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using DralaVan.Modules.OneOnOnes.Extensions;
using DralaVan.Modules.OneOnOnes.Helpers;
using DralaVan.Shared.Behaviors;
using DralaVan.Shared.Controls;

namespace DralaVan.Modules.OneOnOnes.Views;

public partial class EditAgendaView : ContentPage
{
    /// <summary>
    /// VwEditAgenda is set first because the editor behaviors and the tap command bind with it as
    /// source, and Resources is replaced before any GetStaticResource call reads it.
    /// </summary>
    private void InitializeComponent()
    {
        VwEditAgenda = this;

        var editTemplate = new DataTemplate(new EditTemplateLoader { root = this }.LoadDataTemplate);
        var editTemplateRange = CreateAgendaItemTemplate();
        var editTemplateMultiChoice = new DataTemplate(new PublishedQuestionTemplate().LoadDataTemplate);

        var questionTemplateSelector = new QuestionTemplateSelector
        {
            TextTemplate = editTemplate,
            MultiChoiceTemplate = editTemplateMultiChoice,
            RangeTemplate = editTemplateRange
        };

        Resources = new ResourceDictionary
        {
            { "EditTemplate", editTemplate },
            { "EditTemplateRange", editTemplateRange },
            { "EditTemplateMultiChoice", editTemplateMultiChoice },
            { "QuestionTemplateSelector", questionTemplateSelector }
        };

        Shell.SetNavBarIsVisible(this, false);
        Shell.SetTabBarIsVisible(this, false);

        var header = new ActionPageHeader
        {
            Margin = new Thickness(85, 0, 10, 0),
            HorizontalOptions = LayoutOptions.FillAndExpand
        };
        header.SetValue(ActionPageHeader.ActionMainProperty, "close_line.svg");
        header.SetValue(ActionPageHeader.HasGoBackButtonProperty, false);
        header.SetValue(ActionPageHeader.PageTitleProperty, TranslateText("EditAgenda"));

        var headerSeparator = new BoxView
        {
            HeightRequest = 2,
            BackgroundColor = GetStaticResource<Color>("Gray200")
        };

        var titleLabel = new Label
        {
            AutomationId = "TitleLabel",
            Style = GetStaticResource<Style>("Body_Regular"),
            VerticalOptions = LayoutOptions.Center,
            VerticalTextAlignment = TextAlignment.Center,
            FormattedText = new FormattedString { Spans = { new Span { Text = TranslateText("Title") } } }
        };

        var entryEdit = new CustomEditor
        {
            AutomationId = "EntryEdit",
            VerticalOptions = LayoutOptions.FillAndExpand,
            MinimumHeightRequest = 45,
            Style = GetStaticResource<Style>("Body_Regular"),
            Margin = new Thickness(-5, -10, -5, -10),
            AutoSize = EditorAutoSizeOption.TextChanges,
            MaxLength = 500,
            Placeholder = TranslateText("Title")
        };
        EntryEdit = entryEdit;
        entryEdit.SetBinding(Editor.TextProperty, new Binding("OneOnOneDetailsNode.Name"));
        var entryEditBehavior = new EventToCommandBehavior();
        entryEditBehavior.SetBinding(EventToCommandBehavior.CommandProperty, new Binding("BindingContext.DataChangedCommand", source: VwEditAgenda));
        entryEditBehavior.SetValue(EventToCommandBehavior.EventNameProperty, "TextChanged");
        entryEdit.Behaviors.Add(entryEditBehavior);

        var titleFrame = new Frame
        {
            BorderColor = GetStaticResource<Color>("Gray500"),
            HasShadow = false,
            Content = entryEdit
        };

        var titleSpacer = new BoxView
        {
            HeightRequest = 6,
            BackgroundColor = GetStaticResource<Color>("White")
        };

        var descriptionLabel = new Label
        {
            AutomationId = "DescriptionLabel",
            Style = GetStaticResource<Style>("Body_Regular"),
            VerticalOptions = LayoutOptions.Center,
            VerticalTextAlignment = TextAlignment.Center,
            FormattedText = new FormattedString { Spans = { new Span { Text = TranslateText("Description") } } }
        };

        var descriptionEntryEdit = new CustomEditor
        {
            AutomationId = "DescriptionEntryEdit",
            VerticalOptions = LayoutOptions.FillAndExpand,
            MinimumHeightRequest = 75,
            Style = GetStaticResource<Style>("Body_Regular"),
            Margin = new Thickness(-5, -10, -5, -10),
            AutoSize = EditorAutoSizeOption.TextChanges,
            Placeholder = TranslateText("Description")
        };
        DescriptionEntryEdit = descriptionEntryEdit;
        descriptionEntryEdit.SetBinding(Editor.TextProperty, new Binding("OneOnOneDetailsNode.QuestionSet.Description"));
        var descriptionEditBehavior = new EventToCommandBehavior();
        descriptionEditBehavior.SetBinding(EventToCommandBehavior.CommandProperty, new Binding("BindingContext.DataChangedCommand", source: VwEditAgenda));
        descriptionEditBehavior.SetValue(EventToCommandBehavior.EventNameProperty, "TextChanged");
        descriptionEntryEdit.Behaviors.Add(descriptionEditBehavior);

        var descriptionFrame = new Frame
        {
            BorderColor = GetStaticResource<Color>("Gray500"),
            HasShadow = false,
            Content = descriptionEntryEdit
        };

        var descriptionSpacer = new BoxView
        {
            HeightRequest = 16,
            BackgroundColor = GetStaticResource<Color>("White")
        };

        var detailsLayout = new StackLayout
        {
            Padding = new Thickness(0),
            Spacing = 10,
            Children = { titleLabel, titleFrame, titleSpacer, descriptionLabel, descriptionFrame, descriptionSpacer }
        };

        var detailsContainer = new StackLayout
        {
            Padding = new Thickness(16, 24, 16, 16),
            BackgroundColor = GetStaticResource<Color>("White"),
            Spacing = 10,
            Children = { detailsLayout }
        };

        var agendaHeader = new Border
        {
            Padding = new Thickness(16, 8),
            BackgroundColor = GetStaticResource<Color>("bg-canvas"),
            Content = new Label
            {
                Text = TranslateText("Agenda"),
                FontSize = 16
            }
        };

        var questionsLayout = new StackLayout();
        BindableLayout.SetItemTemplateSelector(questionsLayout, questionTemplateSelector);
        questionsLayout.SetBinding(BindableLayout.ItemsSourceProperty, new Binding("OneOnOneQuestionAndNotesList"));

        var questionsContainer = new StackLayout
        {
            VerticalOptions = LayoutOptions.FillAndExpand,
            Children = { questionsLayout }
        };

        var addLineImage = new SvgCachedImage
        {
            WidthRequest = 20,
            HeightRequest = 20,
            IsVisible = true,
            AutomationId = "svgAddLine"
        };
        addLineImage.SetValue(CachedImage.SourceProperty, new FFImageLoading.Maui.ImageSourceConverter().ConvertFromInvariantString("add_line_blue400"));

        var newTopicLabel = new Label
        {
            AutomationId = "NewTopic",
            HorizontalOptions = LayoutOptions.CenterAndExpand,
            HorizontalTextAlignment = TextAlignment.Center,
            Style = GetStaticResource<Style>("Body_Regular_Blue400"),
            Text = TranslateText("AddNewAgenda")
        };
        Grid.SetColumn(newTopicLabel, 1);
        var newTopicTap = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
        newTopicTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.AddNewTopicCommand", source: VwEditAgenda));
        newTopicLabel.GestureRecognizers.Add(newTopicTap);

        var newTopicGrid = new Grid
        {
            HorizontalOptions = LayoutOptions.Center,
            VerticalOptions = LayoutOptions.Center,
            ColumnSpacing = 8,
            ColumnDefinitions =
            {
                new ColumnDefinition(GridLength.Auto),
                new ColumnDefinition(GridLength.Auto)
            },
            Children = { addLineImage, newTopicLabel }
        };

        var newTopicContainer = new StackLayout
        {
            Children = { newTopicGrid }
        };

        var publishButton = new Button
        {
            AutomationId = "btnPublish",
            Style = GetStaticResource<Style>("PrimaryButton"),
            Text = TranslateText("PublishEdits")
        };
        publishButton.SetBinding(Button.CommandProperty, new Binding("PublishCommand"));
        publishButton.SetBinding(VisualElement.IsEnabledProperty, new Binding("UserHasMadeChangesAndCanPublish"));
        var publishTrigger = new DataTrigger(typeof(Button))
        {
            Binding = new Binding("UserHasMadeChanges"),
            Value = "true"
        };
        publishTrigger.Setters.Add(new Setter { Property = Button.CommandProperty, Value = new Binding("PublishCommand") });
        publishButton.Triggers.Add(publishTrigger);

        var publishContainer = new StackLayout
        {
            Padding = new Thickness(24, 20, 24, 25),
            BackgroundColor = GetStaticResource<Color>("White"),
            Spacing = 10,
            Children = { publishButton }
        };

        var scrollContent = new StackLayout
        {
            VerticalOptions = LayoutOptions.FillAndExpand,
            Children = { detailsContainer, agendaHeader, questionsContainer, newTopicContainer, publishContainer }
        };

        var scrollView = new ScrollView
        {
            VerticalOptions = LayoutOptions.FillAndExpand,
            Content = scrollContent
        };

        Content = new StackLayout
        {
            Children = { header, headerSeparator, scrollView }
        };
    }

    private T GetStaticResource<T>(string key)
    {
        // Keys missing from the page dictionary are looked up in the application's resources.
        if (Resources.TryGetValue(key, out var value) || Application.Current?.Resources.TryGetValue(key, out value) == true)
        {
            // A value of another type gives default instead of throwing.
            return value is T typed ? typed : default;
        }

        return default;
    }

    private static string TranslateText(string key)
    {
        var extension = new TranslateResourceExtension { Text = key };
        return ((IMarkupExtension)extension).ProvideValue(null)?.ToString();
    }
}
