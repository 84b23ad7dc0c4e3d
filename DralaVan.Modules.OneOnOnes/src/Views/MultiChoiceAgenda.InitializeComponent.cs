/*
 * Builds the view in code, choosing by binding between editable option lists and a read-only
 * current-user answer, with the other user's answer shown only when shared.
 */
using DralaVan.Modules.OneOnOnes.Extensions;
using DralaVan.Modules.OneOnOnes.Helpers;

namespace DralaVan.Modules.OneOnOnes.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class MultiChoiceAgenda : ContentView
{
	private void InitializeComponent()
	{
		Resources = new ResourceDictionary
		{
			{ "InverseIsNullNoteToBoolConverter", new InverseIsNullNoteToBoolConverter() },
			{ "IsNullNoteToBoolConverter", new IsNullNoteToBoolConverter() },
			{ "AnswerIsSelectedBoolConverter", new AnswerIsSelectedBoolConverter() },
			{ "OptionsToTextConverter", new OptionsToTextConverter() }
		};

		var root = new StackLayout { Margin = new Thickness(16, 0, 16, 0) };
		root.Children.Add(new QuestionTitleAndNumbering());

		var body = new StackLayout { Padding = new Thickness(0, 0, 0, 8) };

		// Editable options
		var editableSection = new StackLayout { Padding = new Thickness(0, 8, 0, 8) };
		editableSection.SetBinding(VisualElement.IsVisibleProperty, "IsEditable");

		var singleChoiceOptions = new StackLayout { Margin = new Thickness(13, 0, 0, 12) };
		singleChoiceOptions.SetBinding(BindableLayout.ItemsSourceProperty, "OptionsList");
		singleChoiceOptions.SetBinding(VisualElement.IsVisibleProperty, "SingleChoice");
		BindableLayout.SetItemTemplate(singleChoiceOptions, CreateSingleChoiceTemplate());
		editableSection.Children.Add(singleChoiceOptions);

		var multiChoiceContainer = new StackLayout { Padding = new Thickness(0, 12, 0, 0) };
		var multiChoiceOptions = new CollectionView();
		multiChoiceOptions.SetBinding(ItemsView.ItemsSourceProperty, "OptionsList");
		multiChoiceOptions.SetBinding(VisualElement.IsVisibleProperty, new Binding("SingleChoice", converter: Converter("InverseBoolConverter")));
		multiChoiceOptions.ItemTemplate = new DataTemplate(CreateMultiChoiceOption);
		multiChoiceContainer.Children.Add(multiChoiceOptions);
		editableSection.Children.Add(multiChoiceContainer);

		body.Children.Add(editableSection);

		// Current user's answer
		var currentUserSection = new StackLayout { Padding = new Thickness(0, 8, 0, 8) };
		currentUserSection.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsEditable", converter: Converter("InverseBoolConverter")));

		var currentUserFrame = new Frame
		{
			BorderColor = (Color)StaticResource("Gray400"),
			HasShadow = false,
			BackgroundColor = (Color)StaticResource("bg-subtle")
		};

		var currentUserContent = new StackLayout
		{
			VerticalOptions = LayoutOptions.FillAndExpand,
			Spacing = 10,
			Padding = new Thickness(0)
		};

		var currentUserWrapper = new StackLayout();
		var currentUserGrid = new Grid
		{
			RowDefinitions = { new RowDefinition { Height = GridLength.Star } }
		};

		var currentSingleChoice = new StackLayout();
		currentSingleChoice.SetBinding(VisualElement.IsVisibleProperty, "SingleChoice");
		var currentSingleChoiceLabel = new Label { Style = (Style)StaticResource("Body_Regular") };
		currentSingleChoiceLabel.SetBinding(Label.TextProperty, "CurrentUserNotes.Choices.Edges[0].Node.Option.Title");
		currentSingleChoiceLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("CurrentUserNotes.Choices", converter: Converter("InverseIsNullNoteToBoolConverter")));
		currentSingleChoice.Children.Add(currentSingleChoiceLabel);
		currentUserGrid.Children.Add(currentSingleChoice);

		var currentMultiChoice = new StackLayout();
		currentMultiChoice.SetBinding(VisualElement.IsVisibleProperty, new Binding("SingleChoice", converter: Converter("InverseBoolConverter")));
		var currentMultiChoiceLabel = new Label { Style = (Style)StaticResource("Body_Regular") };
		currentMultiChoiceLabel.SetBinding(Label.TextProperty, new Binding("CurrentUserNotes.Choices.Edges", converter: Converter("OptionsToTextConverter")));
		currentMultiChoiceLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("CurrentUserNotes.Choices", converter: Converter("InverseIsNullNoteToBoolConverter")));
		currentMultiChoice.Children.Add(currentMultiChoiceLabel);
		currentUserGrid.Children.Add(currentMultiChoice);

		var currentNoSelection = new StackLayout();
		currentNoSelection.SetBinding(VisualElement.IsVisibleProperty, new Binding("CurrentUserNotes.Choices", converter: Converter("IsNullNoteToBoolConverter")));
		var currentNoSelectionLabel = new Label { Style = (Style)StaticResource("Body_Regular") };
		currentNoSelectionLabel.SetValue(Label.TextProperty, Translate("NoSelectionMade"));
		currentNoSelection.Children.Add(currentNoSelectionLabel);
		currentUserGrid.Children.Add(currentNoSelection);

		currentUserWrapper.Children.Add(currentUserGrid);
		currentUserContent.Children.Add(currentUserWrapper);
		currentUserFrame.Content = currentUserContent;
		currentUserSection.Children.Add(currentUserFrame);
		body.Children.Add(currentUserSection);

		// Other user's answer
		var otherUserSection = new StackLayout();

		var otherUserFrame = new Frame
		{
			BorderColor = (Color)StaticResource("Gray400"),
			HasShadow = false,
			BackgroundColor = (Color)StaticResource("bg-subtle")
		};

		var otherUserContent = new StackLayout
		{
			VerticalOptions = LayoutOptions.FillAndExpand,
			Spacing = 10,
			Padding = new Thickness(0)
		};

		var otherUserNameLabel = new Label
		{
			FontSize = 16,
			FontAttributes = FontAttributes.Bold
		};
		otherUserNameLabel.SetBinding(Label.TextProperty, "OtherUserName");
		otherUserContent.Children.Add(otherUserNameLabel);

		var otherUserShared = new StackLayout();
		otherUserShared.SetBinding(VisualElement.IsVisibleProperty, "OtherUserNotesShared");

		var otherUserGrid = new Grid
		{
			RowDefinitions = { new RowDefinition { Height = GridLength.Star } }
		};

		var otherSingleChoice = new StackLayout();
		otherSingleChoice.SetBinding(VisualElement.IsVisibleProperty, "OtherUserNotes.SingleChoice");
		var otherSingleChoiceLabel = new Label { Style = (Style)StaticResource("Body_Regular") };
		otherSingleChoiceLabel.SetBinding(Label.TextProperty, "OtherUserNotes.Choices.Edges[0].Node.Option.Title");
		otherSingleChoiceLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("OtherUserNotes.Choices", converter: Converter("InverseIsNullNoteToBoolConverter")));
		otherSingleChoice.Children.Add(otherSingleChoiceLabel);
		otherUserGrid.Children.Add(otherSingleChoice);

		var otherMultiChoice = new StackLayout();
		otherMultiChoice.SetBinding(VisualElement.IsVisibleProperty, new Binding("OtherUserNotes.SingleChoice", converter: Converter("InverseBoolConverter")));
		var otherMultiChoiceLabel = new Label { Style = (Style)StaticResource("Body_Regular") };
		otherMultiChoiceLabel.SetBinding(Label.TextProperty, new Binding("OtherUserNotes.Choices.Edges", converter: Converter("OptionsToTextConverter")));
		otherMultiChoiceLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("OtherUserNotes.Choices", converter: Converter("InverseIsNullNoteToBoolConverter")));
		otherMultiChoice.Children.Add(otherMultiChoiceLabel);
		otherUserGrid.Children.Add(otherMultiChoice);

		var otherNoSelection = new StackLayout();
		otherNoSelection.SetBinding(VisualElement.IsVisibleProperty, new Binding("OtherUserNotes.Choices", converter: Converter("IsNullNoteToBoolConverter")));
		var otherNoSelectionLabel = new Label { Style = (Style)StaticResource("Body_Regular") };
		otherNoSelectionLabel.SetValue(Label.TextProperty, Translate("NoSelectionMade"));
		otherNoSelection.Children.Add(otherNoSelectionLabel);
		otherUserGrid.Children.Add(otherNoSelection);

		otherUserShared.Children.Add(otherUserGrid);
		otherUserContent.Children.Add(otherUserShared);

		var otherUserNotShared = new StackLayout();
		otherUserNotShared.SetBinding(VisualElement.IsVisibleProperty, new Binding("OtherUserNotesShared", converter: Converter("InverseBoolConverter")));
		var notSharedLabel = new Label { Style = (Style)StaticResource("Body_Regular") };
		var notSharedText = new FormattedString();
		var otherUserNameSpan = new Span();
		otherUserNameSpan.SetBinding(Span.TextProperty, "OtherUserName");
		notSharedText.Spans.Add(otherUserNameSpan);
		var notSharedSpan = new Span();
		notSharedSpan.SetValue(Span.TextProperty, Translate("HasNotMadeNotesVisible"));
		notSharedText.Spans.Add(notSharedSpan);
		notSharedLabel.FormattedText = notSharedText;
		otherUserNotShared.Children.Add(notSharedLabel);
		otherUserContent.Children.Add(otherUserNotShared);

		otherUserFrame.Content = otherUserContent;
		otherUserSection.Children.Add(otherUserFrame);
		body.Children.Add(otherUserSection);

		root.Children.Add(body);
		Content = root;
	}

	private object StaticResource(string key)
	{
		if (Resources.TryGetValue(key, out var value))
			return value;
		// Keys missing locally, such as InverseBoolConverter, come from application resources;
		// null if neither has them.
		return Application.Current?.Resources.TryGetValue(key, out value) == true ? value : null;
	}

	/// <summary>
	/// A missing key yields a null converter.
	/// </summary>
	private IValueConverter Converter(string key) => StaticResource(key) as IValueConverter;

	private static object Translate(string key) =>
		((IMarkupExtension)new TranslateResourceExtension { Text = key }).ProvideValue(null);
}
