/*
 * Builds the give-recognition form in code and binds each control by property name to the view
 * model passed to the constructor. A search bar and a list of selected people and teams, shown
 * only when a selection exists, come first, then badges, a comment editor with a character count,
 * three notify options and a send button enabled by the record's validity. Each time the page is
 * navigated to, the view model's own OnNavigatedTo is awaited.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.PlatformConfiguration;
using CommunityToolkit.Maui.Core.Platform;
using DralaVan.Modules.Recognition.Helpers;
using DralaVan.Modules.Recognition.ViewModels;

namespace DralaVan.Modules.Recognition.Views;

public partial class GiveRecognitionView : ContentPage
{
	public GiveRecognitionView(GiveRecognitionViewModel viewModel)
	{
		// Runs before BuildLayout because the badge template is read from the page's Resources
		// dictionary, and that indexer throws if the key is missing.
		InitializeComponent();
		BindingContext = viewModel;
		BuildLayout();
	}

	protected override async void OnNavigatedTo(NavigatedToEventArgs args)
	{
		base.OnNavigatedTo(args);
		// The cast assumes BindingContext is still the constructor's view model.
		await ((GiveRecognitionViewModel)BindingContext).OnNavigatedTo();
	}

	private void BuildLayout()
	{
		var backButton = new Button { Text = "Back" };
		backButton.SetBinding(Button.CommandProperty, nameof(GiveRecognitionViewModel.GoBackCommand));

		var searchBar = new SearchBar { Placeholder = TextHelper.GetText("SelectAPerson") };
		searchBar.SetBinding(SearchBar.SearchCommandProperty, nameof(GiveRecognitionViewModel.SearchEmployeesCommand));

		// The method group acts as a factory and is called once per item to create its view.
		var selectedView = new CollectionView { ItemTemplate = new DataTemplate(LoadDataTemplate) };
		selectedView.SetBinding(ItemsView.ItemsSourceProperty, nameof(GiveRecognitionViewModel.SelectedUsersAndTeams), BindingMode.TwoWay);
		selectedView.SetBinding(VisualElement.IsVisibleProperty, nameof(GiveRecognitionViewModel.HasEmployeeSelected), BindingMode.TwoWay);

		var badgesView = new CollectionView { ItemTemplate = (DataTemplate)Resources["BadgeLoadDataTemplate"] };
		badgesView.SetBinding(ItemsView.ItemsSourceProperty, nameof(GiveRecognitionViewModel.Badges), BindingMode.TwoWay);

		var commentEditor = new Editor { Placeholder = TextHelper.GetText("RecognitionsEditorPlaceholder") };
		commentEditor.SetBinding(Editor.TextProperty, nameof(GiveRecognitionViewModel.Comment), BindingMode.TwoWay);
		commentEditor.TextChanged += (sender, e) =>
		{
			// The pattern match skips the call if the context has been replaced, and CanExecute is
			// checked so a disabled command is not run.
			if (BindingContext is GiveRecognitionViewModel model && model.EditorTextChangedCommand.CanExecute(null))
			{
				model.EditorTextChangedCommand.Execute(null);
			}
		};

		var charactersLabel = new Label();
		charactersLabel.SetBinding(Label.TextProperty, nameof(GiveRecognitionViewModel.CommentCharactersUsed), BindingMode.TwoWay);

		// These three buttons share a parent and have no GroupName, so MAUI groups them: checking
		// one unchecks the others, and the TwoWay bindings push false back to their properties.
		var notifyManager = new RadioButton { Content = "Notify manager" };
		notifyManager.SetBinding(RadioButton.IsCheckedProperty, nameof(GiveRecognitionViewModel.DoNotifyManager), BindingMode.TwoWay);

		var notifyTeam = new RadioButton { Content = "Notify team" };
		notifyTeam.SetBinding(RadioButton.IsCheckedProperty, nameof(GiveRecognitionViewModel.DoNotifyTeam), BindingMode.TwoWay);

		var notifyQuiet = new RadioButton { Content = "Don't notify" };
		notifyQuiet.SetBinding(RadioButton.IsCheckedProperty, nameof(GiveRecognitionViewModel.DoNotifyQuiet), BindingMode.TwoWay);

		var giveButton = new Button { Text = "Give recognition" };
		giveButton.SetBinding(Button.CommandProperty, nameof(GiveRecognitionViewModel.GiveRecognitionCommand));
		giveButton.SetBinding(VisualElement.IsEnabledProperty, nameof(GiveRecognitionViewModel.IsValidRecord), BindingMode.TwoWay);

		// Children appear top to bottom in this order.
		Content = new ScrollView
		{
			Content = new VerticalStackLayout
			{
				Children =
				{
					backButton,
					searchBar,
					selectedView,
					badgesView,
					commentEditor,
					charactersLabel,
					notifyManager,
					notifyTeam,
					notifyQuiet,
					giveButton
				}
			}
		};
	}
}
