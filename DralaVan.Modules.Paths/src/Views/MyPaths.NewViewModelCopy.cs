/*
 * Builds the My Paths page in code and starts its loading. InitializeComponent creates a view
 * model as the binding context, then adds a header, a divider and three section grids. Their
 * visibility, texts, lists, colors and commands are all bound to view-model properties by name,
 * and the small factory methods below build the repeated pieces. Each time the page appears,
 * OnAppearing starts the view model's asynchronous initialization and runs the loader animation
 * only when that returns true.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using DralaVan.Modules.Paths.Extensions;
using DralaVan.Modules.Paths.Helpers;
using DralaVan.Modules.Paths.ViewModels;
using DralaVan.Shared.Controls;

namespace DralaVan.Modules.Paths.Views;

public partial class MyPaths : ContentPage
{
	public const string LolaUsed = "EffectivemanagerTabContainer";
	private const double SIZE_ZERO_ANIMATED_VALUE = 0.001;
	private const uint REPEAT_COUNT = uint.MaxValue;

	private Grid PathParentGrid;
	private Label CurrentPathsTab;
	private BoxView CurrentPathsTabSelected;
	private Label CompletedPathsTab;
	private BoxView CompletedPathsTabSelected;
	private StackLayout EmptyStateViewCurrent;
	private ContentView ContentAreaCurrent;
	private ContentView EmptyStateViewCompleted;
	private ContentView ContentAreaCompleted;
	private Grid IEManagerParentGrid;
	private ContentView ContentAreaManager;
	private StackLayout ManagerNonToolkitContainer;
	private StackLayout ManagerToolkitContainer;
	private Grid IENonManagerParentGrid;
	private ContentView ContentAreaNonManager;
	private StackLayout NonManagersContainer;

	protected override void OnAppearing()
	{
		base.OnAppearing();
		// The explicit cast runs before the pattern test, so a binding context of another type
		// throws here, while a null context fails the pattern and returns early.
		if ((MyPathsViewModel)BindingContext is not MyPathsViewModel vm) return;
		// The task is discarded, so OnAppearing returns at once and exceptions from initialization
		// are not observed here. This runs on every appearance, not only the first.
		_ = InitializeViewModel(vm);
	}

	private static async Task InitializeViewModel(MyPathsViewModel viewModel)
	{
		if (await viewModel.InitializeAsync())
			AnimateLoaders();
	}

	/// <summary>
	/// Resources is replaced first, so the lookups for "White" and the label styles fall through to
	/// application resources. BindingContext is set before any binding is created, so the string
	/// paths resolve against MyPathsViewModel. In each section grid, row 0 holds the tabs and row 1
	/// stacks the empty state above the list (ZIndex 2), and the bound IsVisible flags decide which
	/// one shows.
	/// </summary>
	private void InitializeComponent()
	{
		Resources = new ResourceDictionary
		{
			{ "IsZeroConverter", new IsZeroConverter() }
		};
		SetValue(VisualElement.BackgroundColorProperty, GetStaticResource("White"));
		Shell.SetNavBarIsVisible(this, false);
		Shell.SetTabBarIsVisible(this, true);
		BindingContext = new MyPathsViewModel();

		var header = new PageHeader();
		header.SetValue(PageHeader.HasBackButtonProperty, "true");
		header.SetBinding(PageHeader.IconNameProperty, "KabobName");
		header.SetBinding(PageHeader.PageTitleProperty, "PathsViewTitle");

		var headerDivider = new BoxView
		{
			HeightRequest = 1,
			HorizontalOptions = LayoutOptions.FillAndExpand,
			VerticalOptions = LayoutOptions.Start
		};
		headerDivider.SetValue(VisualElement.BackgroundColorProperty, GetStaticResource("accent-subtle"));

		// Current / completed paths
		PathParentGrid = CreateSectionGrid("IsMyPathsViewVisible");

		CurrentPathsTab = CreateTabLabel("Current", "CurrentTabCommand");
		CurrentPathsTabSelected = CreateTabUnderline("UnderlineColorCurrentTab");
		CompletedPathsTab = CreateTabLabel("Completed", "CompletedTabCommand");
		CompletedPathsTabSelected = CreateTabUnderline("UnderlineColorCompletedTab");

		var tabs = new StackLayout
		{
			BackgroundColor = Colors.White,
			Orientation = StackOrientation.Horizontal,
			Children =
			{
				new StackLayout
				{
					HorizontalOptions = LayoutOptions.FillAndExpand,
					VerticalOptions = LayoutOptions.Start,
					Children = { CurrentPathsTab, CurrentPathsTabSelected }
				},
				new StackLayout
				{
					HorizontalOptions = LayoutOptions.FillAndExpand,
					VerticalOptions = LayoutOptions.Start,
					Children = { CompletedPathsTab, CompletedPathsTabSelected }
				}
			}
		};
		Grid.SetRow(tabs, 0);
		PathParentGrid.Children.Add(tabs);

		EmptyStateViewCurrent = new StackLayout
		{
			Padding = new Thickness(20),
			BackgroundColor = Color.FromRgb(245, 245, 245),
			ZIndex = 2,
			HorizontalOptions = LayoutOptions.CenterAndExpand,
			VerticalOptions = LayoutOptions.CenterAndExpand,
			Children =
			{
				CreateEmptyStateImage("current_paths_empty.png"),
				CreateEmptyStateMessage("StartPath"),
				CreateExploreLink("OnExploreTappedCommand")
			}
		};
		EmptyStateViewCurrent.SetBinding(VisualElement.IsVisibleProperty, "IsEmptyStateVisibleCurrent");
		Grid.SetRow(EmptyStateViewCurrent, 1);
		PathParentGrid.Children.Add(EmptyStateViewCurrent);

		ContentAreaCurrent = new ContentView
		{
			Content = CreatePathList("InProgressCollections", CreateInProgressPathTemplate)
		};
		ContentAreaCurrent.SetBinding(VisualElement.IsVisibleProperty, "IsContentAreaVisible");
		Grid.SetRow(ContentAreaCurrent, 1);
		PathParentGrid.Children.Add(ContentAreaCurrent);

		EmptyStateViewCompleted = new ContentView
		{
			ZIndex = 2,
			HorizontalOptions = LayoutOptions.CenterAndExpand,
			VerticalOptions = LayoutOptions.CenterAndExpand,
			Content = new StackLayout
			{
				Padding = new Thickness(20),
				BackgroundColor = Color.FromRgb(245, 245, 245),
				HorizontalOptions = LayoutOptions.CenterAndExpand,
				VerticalOptions = LayoutOptions.CenterAndExpand,
				Children =
				{
					CreateEmptyStateImage("completed_paths_empty.png"),
					CreateEmptyStateMessage("NoCompletedPaths"),
					CreateExploreLink("OnExploreTappedCommand")
				}
			}
		};
		EmptyStateViewCompleted.SetBinding(VisualElement.IsVisibleProperty, "IsEmptyStateVisibleCompleted");
		Grid.SetRow(EmptyStateViewCompleted, 1);
		PathParentGrid.Children.Add(EmptyStateViewCompleted);

		ContentAreaCompleted = new ContentView
		{
			Content = CreatePathList("CompletedUserCollections", CreateCompletedPathTemplate)
		};
		ContentAreaCompleted.SetBinding(VisualElement.IsVisibleProperty, "IsCompletedContentAreaVisible");
		Grid.SetRow(ContentAreaCompleted, 1);
		PathParentGrid.Children.Add(ContentAreaCompleted);

		// Effective manager view
		IEManagerParentGrid = CreateSectionGrid("IsIEManagerViewVisible");

		ManagerNonToolkitContainer = CreateItemsContainer("ManagerNonToolkitContent", CreateManagerNonToolkitTemplate);
		ManagerToolkitContainer = CreateItemsContainer("ManagerToolkitContent", CreateManagerToolkitTemplate);

		var managerExploreLink = CreateStyledLabel("PathsExploreSkills", "ExploreSkills");
		AddTapCommand(managerExploreLink, "OnExploreTappedCommandIE");

		ContentAreaManager = new ContentView
		{
			Content = new ScrollView
			{
				Content = new StackLayout
				{
					Children =
					{
						CreateStyledLabel("PathsEffectiveManager1", "EffectiveManager1"),
						CreateStyledLabel("PathsEffectiveManager2", "EffectiveManager2"),
						CreateStyledLabel("PathsImproveSkills", "ImproveSkills"),
						CreateStyledLabel("PathsStartWithThisPath", "StartWithThisPath"),
						ManagerNonToolkitContainer,
						CreateStyledLabel("PathsUseToolkit", "UseToolkit"),
						ManagerToolkitContainer,
						managerExploreLink
					}
				}
			}
		};
		Grid.SetRow(ContentAreaManager, 1);
		IEManagerParentGrid.Children.Add(ContentAreaManager);

		// Non-manager view
		IENonManagerParentGrid = CreateSectionGrid("IsIENonManagerViewVisible");

		NonManagersContainer = CreateItemsContainer("NonManagerContent", CreateNonManagerTemplate);

		var nonManagerExploreLink = CreateStyledLabel("PathsExploreSkills", "ExploreSkills");
		AddTapCommand(nonManagerExploreLink, "OnExploreTappedCommandIE");

		ContentAreaNonManager = new ContentView
		{
			Content = new ScrollView
			{
				Content = new StackLayout
				{
					Children =
					{
						CreateStyledLabel("PathsImproveYourSkills1", "ImproveYourSkills1"),
						CreateStyledLabel("PathsImproveYourSkills2", "ImproveYourSkills2"),
						CreateStyledLabel("PathsPracticeSkills1", "PracticeSkills1"),
						CreateStyledLabel("PathsPracticeSkills2", "PracticeSkills2"),
						CreateStyledLabel("PathsStartChoosePath", "StartChoosePath"),
						NonManagersContainer,
						nonManagerExploreLink
					}
				}
			}
		};
		Grid.SetRow(ContentAreaNonManager, 1);
		IENonManagerParentGrid.Children.Add(ContentAreaNonManager);

		Content = new StackLayout
		{
			BackgroundColor = Color.FromRgb(245, 245, 245),
			Orientation = StackOrientation.Vertical,
			VerticalOptions = LayoutOptions.FillAndExpand,
			Children =
			{
				header,
				headerDivider,
				PathParentGrid,
				IEManagerParentGrid,
				IENonManagerParentGrid
			}
		};
	}

	/// <summary>
	/// Searches page resources first, then application resources. A key found in neither throws
	/// KeyNotFoundException, which stops page construction.
	/// </summary>
	private object GetStaticResource(string key)
	{
		if (Resources.TryGetValue(key, out var value))
			return value;
		if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
			return value;
		throw new KeyNotFoundException($"StaticResource not found for key {key}");
	}

	private static object Translate(string key)
	{
		// ProvideValue gets no service provider, so the extension must resolve the text from the
		// key alone.
		return ((IMarkupExtension)new TranslateResourceExtension { Text = key }).ProvideValue(null);
	}

	private static void AddTapCommand(View view, string commandPath)
	{
		var tap = new TapGestureRecognizer();
		tap.SetBinding(TapGestureRecognizer.CommandProperty, commandPath);
		view.GestureRecognizers.Add(tap);
	}

	/// <summary>
	/// Row 0 sizes to its content, such as the tab strip, and row 1 takes all the remaining height.
	/// </summary>
	private static Grid CreateSectionGrid(string visibilityPath)
	{
		var grid = new Grid { VerticalOptions = LayoutOptions.FillAndExpand };
		grid.SetBinding(VisualElement.IsVisibleProperty, visibilityPath);
		grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
		grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
		return grid;
	}

	private static Label CreateTabLabel(string textKey, string commandPath)
	{
		var label = new Label
		{
			Padding = new Thickness(0, 16, 0, 16),
			BackgroundColor = Colors.White,
			FontSize = 16,
			HorizontalOptions = LayoutOptions.Center,
			HorizontalTextAlignment = TextAlignment.Center,
			TextColor = Colors.Black
		};
		label.SetValue(Label.TextProperty, Translate(textKey));
		AddTapCommand(label, commandPath);
		return label;
	}

	private static BoxView CreateTabUnderline(string colorPath)
	{
		var underline = new BoxView
		{
			HeightRequest = 4,
			HorizontalOptions = LayoutOptions.FillAndExpand,
			IsVisible = true,
			VerticalOptions = LayoutOptions.Start
		};
		underline.SetBinding(VisualElement.BackgroundColorProperty, colorPath);
		return underline;
	}

	private static Image CreateEmptyStateImage(string file)
	{
		return new Image
		{
			Aspect = Aspect.AspectFit,
			HeightRequest = 175,
			Source = ImageSource.FromFile(file),
			WidthRequest = 175
		};
	}

	private static Label CreateEmptyStateMessage(string textKey)
	{
		var label = new Label
		{
			Margin = new Thickness(0, 10, 0, 8),
			FontSize = 14,
			HorizontalOptions = LayoutOptions.Center,
			TextColor = Colors.Black
		};
		label.SetValue(Label.TextProperty, Translate(textKey));
		return label;
	}

	private static Label CreateExploreLink(string commandPath)
	{
		var label = new Label
		{
			FontSize = 14,
			HorizontalOptions = LayoutOptions.Center,
			TextColor = Color.FromRgb(24, 102, 122),
			TextDecorations = TextDecorations.Underline
		};
		label.SetValue(Label.TextProperty, Translate("ExploreSkills"));
		AddTapCommand(label, commandPath);
		return label;
	}

	private Label CreateStyledLabel(string styleKey, string textKey)
	{
		var label = new Label();
		label.SetValue(VisualElement.StyleProperty, GetStaticResource(styleKey));
		label.SetValue(Label.TextProperty, Translate(textKey));
		return label;
	}

	private static StackLayout CreateItemsContainer(string itemsPath, Func<object> loadTemplate)
	{
		var container = new StackLayout
		{
			Padding = new Thickness(24, 0, 24, 0),
			Spacing = 0
		};
		container.SetBinding(BindableLayout.ItemsSourceProperty, itemsPath);
		// The DataTemplate calls loadTemplate to build a fresh view for each item in the bound
		// collection.
		BindableLayout.SetItemTemplate(container, new DataTemplate(loadTemplate));
		return container;
	}

	/// <summary>
	/// Every list built here binds to the same RefreshCommand and IsRefreshing, so pulling either
	/// list refreshes through one command and one flag.
	/// </summary>
	private static RefreshView CreatePathList(string itemsPath, Func<object> loadTemplate)
	{
		var items = new StackLayout();
		items.SetBinding(BindableLayout.ItemsSourceProperty, itemsPath);
		BindableLayout.SetItemTemplate(items, new DataTemplate(loadTemplate));

		var refreshView = new RefreshView
		{
			Content = new ScrollView { Content = items }
		};
		refreshView.SetBinding(RefreshView.CommandProperty, "RefreshCommand");
		refreshView.SetBinding(RefreshView.IsRefreshingProperty, "IsRefreshing");
		return refreshView;
	}
}
