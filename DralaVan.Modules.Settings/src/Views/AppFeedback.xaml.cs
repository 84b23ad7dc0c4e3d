/*
 * Builds the feedback page's view tree in code: translated texts, title and description editors
 * bound to the page's binding context, a submit button whose enabled state and command are bound,
 * and a bindable FAQ list.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using DralaVan.Modules.Settings.Extensions;
using DralaVan.Shared.Controls;

namespace DralaVan.Modules.Settings.Views;

public partial class AppFeedback : ContentPage
{
	public AppFeedback()
	{
		InitializeComponent();
	}

	private void InitializeComponent()
	{
		var nameScope = NameScope.GetNameScope(this) ?? new NameScope();
		NameScope.SetNameScope(this, nameScope);
		nameScope.RegisterName("vwAppFeedback", this);
		if (StyleId == null)
		{
			StyleId = "vwAppFeedback";
		}

		Shell.SetNavBarIsVisible(this, false);
		Shell.SetTabBarIsVisible(this, true);

		var header = new PageHeader();
		header.SetValue(PageHeader.HasBackButtonProperty, "True");
		SetTranslation(header, PageHeader.PageTitleProperty, "FeedbackMenu");

		var introLabel = new Label
		{
			Margin = new Thickness(24, 25, 24, 4),
			AutomationId = "ShareYourFeedback",
			Style = (Style)Resource("Body_Regular"),
		};
		SetTranslation(introLabel, Label.TextProperty, "ShareYourFeedback");

		var introStack = new StackLayout
		{
			BackgroundColor = (Color)Resource("Gray100"),
			Children = { introLabel },
		};

		var ideaHeaderSpan = new Span();
		SetTranslation(ideaHeaderSpan, Span.TextProperty, "FeedbackIdeaHeader");

		var ideaHeaderLabel = new Label
		{
			AutomationId = "FeedbackIdeaHeader",
			Style = (Style)Resource("Body_Regular"),
			VerticalOptions = LayoutOptions.Center,
			VerticalTextAlignment = TextAlignment.Center,
			FormattedText = new FormattedString
			{
				Spans =
				{
					new Span { Text = "*", TextColor = (Color)Resource("error-default") },
					new Span { Text = " " },
					ideaHeaderSpan,
				},
			},
		};

		var topicEditor = new CustomEditor
		{
			Margin = new Thickness(0),
			AutomationId = "TopicEditor",
			BackgroundColor = (Color)Resource("White"),
			HeightRequest = 40,
			HorizontalOptions = LayoutOptions.Fill,
			PlaceholderColor = (Color)Resource("Gray400"),
			Style = (Style)Resource("Entry_Regular"),
			TextColor = (Color)Resource("Gray500"),
			VerticalOptions = LayoutOptions.StartAndExpand,
		};
		SetTranslation(topicEditor, Editor.PlaceholderProperty, "FeedbackTitle");
		topicEditor.SetBinding(Editor.TextProperty, "FeedbackTitle");

		var topicFrame = new Frame
		{
			Margin = new Thickness(0, 0, 0, 24),
			Padding = new Thickness(2),
			BackgroundColor = (Color)Resource("White"),
			BorderColor = (Color)Resource("Gray300"),
			CornerRadius = 4,
			HasShadow = false,
			Content = topicEditor,
		};

		var descriptionEditor = new CustomEditor
		{
			Margin = new Thickness(0),
			AutomationId = "DescriptionEditor",
			BackgroundColor = (Color)Resource("White"),
			HeightRequest = 90,
			HorizontalOptions = LayoutOptions.Fill,
			PlaceholderColor = (Color)Resource("Gray400"),
			Style = (Style)Resource("Entry_Regular"),
			TextColor = (Color)Resource("Gray500"),
			VerticalOptions = LayoutOptions.StartAndExpand,
		};
		SetTranslation(descriptionEditor, Editor.PlaceholderProperty, "FeedbackDescription");
		descriptionEditor.SetBinding(Editor.TextProperty, "FeedbackDescription");

		var descriptionFrame = new Frame
		{
			Margin = new Thickness(0, 0, 0, 24),
			Padding = new Thickness(2),
			AutomationId = "frmDescription",
			BackgroundColor = (Color)Resource("White"),
			BorderColor = (Color)Resource("Gray300"),
			CornerRadius = 4,
			HasShadow = false,
			Content = descriptionEditor,
		};

		var submitButton = new Button
		{
			AutomationId = "btnSubmit",
			Command = null,
			Style = (Style)Resource("PrimaryButton"),
		};
		submitButton.SetBinding(VisualElement.IsEnabledProperty, "IsFeedbackIdeaNotNull");
		SetTranslation(submitButton, Button.TextProperty, "SubmitIdea");

		var submitTrigger = new DataTrigger(typeof(Button))
		{
			Binding = new Binding("IsFeedbackIdeaNotNull"),
			Value = "true",
		};
		submitTrigger.Setters.Add(new Setter { Property = Button.CommandProperty, Value = new Binding("SubmitCommand") });
		submitButton.Triggers.Add(submitTrigger);

		var formStack = new StackLayout
		{
			Padding = new Thickness(0),
			Spacing = 10,
			Children = { topicFrame, descriptionFrame, submitButton },
		};

		var feedbackStack = new StackLayout
		{
			Padding = new Thickness(24, 20, 24, 25),
			BackgroundColor = (Color)Resource("White"),
			Spacing = 10,
			Children = { ideaHeaderLabel, formStack },
		};

		var faqHeaderLabel = new Label
		{
			Margin = new Thickness(24, 25, 24, 10),
			AutomationId = "CommonFAQS",
			Style = (Style)Resource("Body_Regular"),
		};
		SetTranslation(faqHeaderLabel, Label.TextProperty, "CommonFAQS");

		var faqSeparator = new BoxView
		{
			Margin = new Thickness(0, 0, 0, 0),
			Style = (Style)Resource("Gray_Separator_Gray200"),
		};

		var faqHeaderStack = new StackLayout
		{
			Margin = new Thickness(0, 0, 0, 0),
			BackgroundColor = (Color)Resource("Gray100"),
			Children = { faqHeaderLabel, faqSeparator },
		};

		var faqList = new StackLayout
		{
			Padding = new Thickness(0),
			Spacing = 0,
		};
		faqList.SetBinding(BindableLayout.ItemsSourceProperty, "CommonFAQS");

		var viewAllTap = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
		viewAllTap.SetBinding(TapGestureRecognizer.CommandProperty, "ViewAllFAQSCommand");

		var viewAllLabel = new Label
		{
			AutomationId = "ViewAllFAQS",
			HorizontalOptions = LayoutOptions.CenterAndExpand,
			Style = (Style)Resource("Body_Medium_Blue400"),
			VerticalOptions = LayoutOptions.Fill,
		};
		SetTranslation(viewAllLabel, Label.TextProperty, "ViewAllFAQS");

		var viewAllStack = new StackLayout
		{
			Padding = new Thickness(0, 16, 0, 16),
			BackgroundColor = (Color)Resource("White"),
			HorizontalOptions = LayoutOptions.Fill,
			Orientation = StackOrientation.Horizontal,
			Spacing = 0,
			VerticalOptions = LayoutOptions.Start,
			Children = { viewAllLabel },
		};
		viewAllStack.GestureRecognizers.Add(viewAllTap);

		var contentStack = new StackLayout
		{
			Padding = new Thickness(0),
			HorizontalOptions = LayoutOptions.FillAndExpand,
			Spacing = 0,
			VerticalOptions = LayoutOptions.FillAndExpand,
			Children = { introStack, feedbackStack, faqHeaderStack, faqList, viewAllStack },
		};

		var scrollView = new ScrollView
		{
			Padding = new Thickness(0),
			AutomationId = "scrollView",
			Orientation = ScrollOrientation.Vertical,
			VerticalOptions = LayoutOptions.FillAndExpand,
			Content = contentStack,
		};

		var bodyStack = new StackLayout
		{
			Padding = new Thickness(0),
			AutomationId = "slAbout",
			HorizontalOptions = LayoutOptions.FillAndExpand,
			Orientation = StackOrientation.Vertical,
			Spacing = 0,
			VerticalOptions = LayoutOptions.FillAndExpand,
			Children = { scrollView },
		};

		var pageStack = new StackLayout
		{
			Children = { header, bodyStack },
		};

		var faqItemTemplate = new DataTemplate();
		var faqTemplateLoader = new FaqItemTemplate();
		faqTemplateLoader.parentValues = new object[] { faqItemTemplate, faqList, contentStack, scrollView, bodyStack, pageStack, this };
		faqTemplateLoader.root = this;
		faqItemTemplate.LoadTemplate = faqTemplateLoader.LoadDataTemplate;
		BindableLayout.SetItemTemplate(faqList, faqItemTemplate);

		Content = pageStack;
	}

	/// <summary>
	/// Reads from the application-wide resource dictionary, so missing keys fail at construction.
	/// </summary>
	private static object Resource(string key) => Application.Current.Resources[key];

	private static void SetTranslation(BindableObject target, BindableProperty property, string key)
	{
		var translation = new TranslateResourceExtension { Text = key };
		// The translation is resolved once here, without a service provider, rather than tracking
		// later changes.
		target.SetValue(property, ((IMarkupExtension)translation).ProvideValue(null));
	}
}
