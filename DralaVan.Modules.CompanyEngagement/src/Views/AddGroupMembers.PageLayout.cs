/*
 * Builds the member-picking page in code, binding each control by property name to an
 * AddGroupMembersViewModel expected as the inherited binding context. Toolbar items carry the Back
 * and Next commands, a header shows the selected-members text, and a search bar feeds the search
 * text and command. A pull-to-refresh list shows GroupMembers through a name-and-title cell.
 * Visibility, busy and refresh state live in the view model, and the page only reflects them.
 */
#nullable enable
using Microsoft.Maui.Controls;
using DralaVan.Modules.CompanyEngagement.ViewModels;
using DralaVan.Shared.ViewModels;

namespace DralaVan.Modules.CompanyEngagement.Views;
public partial class AddGroupMembers : ContentPage
{
	/// <summary>
	/// Bound two-way to RefreshObj with a null default, so the page holds the view model's current
	/// value and a value set on the page flows back; it has no public property wrapper.
	/// </summary>
	private static readonly BindableProperty RefreshObjProperty = BindableProperty.Create(
		nameof(AddGroupMembersViewModel.RefreshObj), typeof(RefreshObject), typeof(AddGroupMembers), null, BindingMode.TwoWay);

	public AddGroupMembers()
	{
		var goBackItem = new ToolbarItem { Text = "Back" };
		goBackItem.SetBinding(MenuItem.CommandProperty, nameof(AddGroupMembersViewModel.GoBackCommand));
		ToolbarItems.Add(goBackItem);

		var createOrSaveItem = new ToolbarItem { Text = "Next" };
		// Whether Next can be tapped follows IsCreateOrSaveEnabled rather than being fixed.
		createOrSaveItem.SetBinding(MenuItem.IsEnabledProperty, nameof(AddGroupMembersViewModel.IsCreateOrSaveEnabled));
		createOrSaveItem.SetBinding(MenuItem.CommandProperty, nameof(AddGroupMembersViewModel.CreateOrSaveCommand));
		ToolbarItems.Add(createOrSaveItem);

		var groupMembersHeader = new VerticalStackLayout();
		groupMembersHeader.SetBinding(IsVisibleProperty, nameof(AddGroupMembersViewModel.HasGroupMembers));

		this.SetBinding(RefreshObjProperty, nameof(AddGroupMembersViewModel.RefreshObj));

		var groupMembersLayout = new VerticalStackLayout();
		// Bound to the same flag as the header that contains it, so both hide together when there
		// are no members.
		groupMembersLayout.SetBinding(IsVisibleProperty, nameof(AddGroupMembersViewModel.HasGroupMembers));

		var selectedMembersLayout = new HorizontalStackLayout();
		selectedMembersLayout.SetBinding(IsVisibleProperty, nameof(AddGroupMembersViewModel.IsVisibleSelectedMembers));

		var selectedMembersLabel = new Label();
		selectedMembersLabel.SetBinding(Label.TextProperty, nameof(AddGroupMembersViewModel.SelectedMembersText));
		selectedMembersLayout.Children.Add(selectedMembersLabel);

		var selectedMembersSeparator = new BoxView { HeightRequest = 1 };
		selectedMembersSeparator.SetBinding(IsVisibleProperty, nameof(AddGroupMembersViewModel.IsVisibleSelectedMembers));

		groupMembersLayout.Children.Add(selectedMembersLayout);
		groupMembersLayout.Children.Add(selectedMembersSeparator);
		groupMembersHeader.Children.Add(groupMembersLayout);

		var searchBar = new SearchBar { Placeholder = "Search" };
		// Text is two-way so the view model sees each edit; the command runs when the user submits
		// the search.
		searchBar.SetBinding(SearchBar.TextProperty, nameof(AddGroupMembersViewModel.SearchText), BindingMode.TwoWay);
		searchBar.SetBinding(SearchBar.SearchCommandProperty, nameof(AddGroupMembersViewModel.SearchTextChangedCommand));

		var directReportLayout = new HorizontalStackLayout();
		directReportLayout.SetBinding(IsVisibleProperty, nameof(AddGroupMembersViewModel.IsVisibleDirectReport));

		var directReportSeparator = new BoxView { HeightRequest = 1 };
		directReportSeparator.SetBinding(IsVisibleProperty, nameof(AddGroupMembersViewModel.IsVisibleDirectReport));

		var refreshView = new RefreshView();
		// Two-way because the pull gesture sets IsRefreshing to true in the view model, and the
		// spinner stays until the view model sets it back to false.
		refreshView.SetBinding(RefreshView.IsRefreshingProperty, nameof(AddGroupMembersViewModel.IsRefreshing), BindingMode.TwoWay);

		var noSearchResultsLabel = new Label();
		noSearchResultsLabel.SetBinding(IsVisibleProperty, nameof(AddGroupMembersViewModel.HasNoSearchResults));

		// Also stored in lvGroupMembers so other members of the page can reach the list.
		var listView = lvGroupMembers = new ListView { ItemTemplate = MemberTemplate() };
		listView.SetBinding(ItemsView<Cell>.ItemsSourceProperty, nameof(AddGroupMembersViewModel.GroupMembers));
		// A tapped person is picked or unpicked by the view model; the list loads more at its end.
		listView.SetBinding(ListView.SelectedItemProperty, nameof(AddGroupMembersViewModel.SelectedMember), BindingMode.TwoWay);
		listView.ItemAppearing += lvGroupMembers_ItemAppearing;
		refreshView.Content = listView;

		refreshView.SetBinding(RefreshView.CommandProperty, nameof(AddGroupMembersViewModel.RefreshCommand));

		var noSearchResultsImage = new Image();
		noSearchResultsImage.SetBinding(IsVisibleProperty, nameof(AddGroupMembersViewModel.HasNoSearchResults));

		var busyIndicator = new ActivityIndicator();
		busyIndicator.SetBinding(ActivityIndicator.IsRunningProperty, nameof(AddGroupMembersViewModel.IsBusy));
		busyIndicator.SetBinding(IsVisibleProperty, nameof(AddGroupMembersViewModel.IsBusy));

		var noSearchResultsLayout = new VerticalStackLayout();
		noSearchResultsLayout.Children.Add(noSearchResultsImage);
		noSearchResultsLayout.Children.Add(noSearchResultsLabel);

		// Rows 0 to 3 size to their content, so a hidden row collapses; row 4 takes the remaining
		// height.
		var contentGrid = new Grid
		{
			RowDefinitions =
			{
				new RowDefinition(GridLength.Auto),
				new RowDefinition(GridLength.Auto),
				new RowDefinition(GridLength.Auto),
				new RowDefinition(GridLength.Auto),
				new RowDefinition(GridLength.Star)
			}
		};
		contentGrid.Add(groupMembersHeader, 0, 0);
		contentGrid.Add(searchBar, 0, 1);
		contentGrid.Add(directReportLayout, 0, 2);
		contentGrid.Add(directReportSeparator, 0, 3);
		// Three children share row 4 and later ones draw on top, so the busy spinner covers the
		// empty-search message, which covers the list.
		contentGrid.Add(refreshView, 0, 4);
		// This layout has no visibility binding of its own; its image and label hide through
		// HasNoSearchResults.
		contentGrid.Add(noSearchResultsLayout, 0, 4);
		contentGrid.Add(busyIndicator, 0, 4);

		Content = contentGrid;
	}

	ListView lvGroupMembers;

	/// <summary>A person's name and job title (the count of those picked shows above the list).</summary>
	static DataTemplate MemberTemplate() => new DataTemplate(() =>
	{
		var name = new Label();
		// Each cell's binding context is one GroupMembers item, so items must expose FullName and
		// JobTitle.
		name.SetBinding(Label.TextProperty, nameof(Models.MemberDetails.FullName));
		var jobTitle = new Label();
		jobTitle.SetBinding(Label.TextProperty, nameof(Models.MemberDetails.JobTitle));
		// Thickness(24, 8) pads 24 on the left and right and 8 on the top and bottom.
		return new ViewCell { View = new VerticalStackLayout { Padding = new Thickness(24, 8), Children = { name, jobTitle } } };
	});
}
