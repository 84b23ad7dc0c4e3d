/*
 * Builds a two-tab page in code whose visibility, lists and commands bind to the view model passed
 * in as BindingContext.
 */
using DralaVan.Modules.Pay.ViewModels;
namespace DralaVan.Modules.Pay.Views;

public partial class PaperLessDocumentsSummary : ContentPage
{
	public PaperLessDocumentsSummary(PaperLessDocumentsSummaryViewModel viewModel)
	{
		this.InitializeComponent();
		// Set after the controls exist, so every binding made in InitializeComponent resolves
		// against this view model.
		BindingContext = viewModel;
	}

	/// <summary>
	/// Bindings resolve against BindingContext, the view model given to the constructor.
	/// </summary>
	private void InitializeComponent()
	{
		var electionsTab = new Label { Text = "Paperless Elections", HorizontalTextAlignment = TextAlignment.Center, Padding = new Thickness(8) };
		var electionsTabTap = new TapGestureRecognizer();
		electionsTabTap.SetBinding(TapGestureRecognizer.CommandProperty, nameof(PaperLessDocumentsSummaryViewModel.PaperlessElctionsTabSelectedCommand));
		electionsTab.GestureRecognizers.Add(electionsTabTap);

		var currentDeliveryTab = new Label { Text = "Current Delivery", HorizontalTextAlignment = TextAlignment.Center, Padding = new Thickness(8) };
		var currentDeliveryTabTap = new TapGestureRecognizer();
		currentDeliveryTabTap.SetBinding(TapGestureRecognizer.CommandProperty, nameof(PaperLessDocumentsSummaryViewModel.CurrentDeliveryTabSelectedCommand));
		currentDeliveryTab.GestureRecognizers.Add(currentDeliveryTabTap);

		var tabBar = new Grid
		{
			ColumnDefinitions = { new ColumnDefinition(GridLength.Star), new ColumnDefinition(GridLength.Star) }
		};
		tabBar.Add(electionsTab, 0, 0);
		tabBar.Add(currentDeliveryTab, 1, 0);
		tabBar.SetBinding(VisualElement.IsVisibleProperty, nameof(PaperLessDocumentsSummaryViewModel.HasPaperlessDocuments));

		var refreshView = new RefreshView();
		// Pulling to refresh loads the options again, then puts the refresh spinner away.
		refreshView.Command = new Command(async () =>
		{
			await ((PaperLessDocumentsSummaryViewModel)BindingContext).LoadData();
			refreshView.IsRefreshing = false;
		});
		refreshView.SetBinding(VisualElement.IsVisibleProperty, nameof(PaperLessDocumentsSummaryViewModel.HasPaperlessDocuments));
		refreshView.SetBinding(RefreshView.CommandParameterProperty, nameof(PaperLessDocumentsSummaryViewModel.RefreshObj));

		var content = new VerticalStackLayout { Spacing = 12, Padding = new Thickness(16) };

		var electionsContent = new VerticalStackLayout { Spacing = 12 };
		electionsContent.SetBinding(VisualElement.IsVisibleProperty, nameof(PaperLessDocumentsSummaryViewModel.IsPaperlessElectionTabSelected));

		var bannerContainer = new VerticalStackLayout();
		bannerContainer.SetBinding(VisualElement.IsVisibleProperty, nameof(PaperLessDocumentsSummaryViewModel.HasPaperlessDocuments));

		var banner = new Grid
		{
			Padding = new Thickness(12),
			ColumnDefinitions = { new ColumnDefinition(GridLength.Star), new ColumnDefinition(GridLength.Auto) }
		};
		banner.SetBinding(VisualElement.IsVisibleProperty, nameof(PaperLessDocumentsSummaryViewModel.HasPaperlessBannerMessage));

		var bannerText = new VerticalStackLayout { Spacing = 4 };
		var cutoffYearLabel = new Label { FontAttributes = FontAttributes.Bold };
		cutoffYearLabel.SetBinding(Label.TextProperty, nameof(PaperLessDocumentsSummaryViewModel.PaperlessCutoffDateTxtwithYear));
		var cutoffDateLabel = new Label();
		cutoffDateLabel.SetBinding(Label.TextProperty, nameof(PaperLessDocumentsSummaryViewModel.PaperlessCutoffDateFormatted));
		var learnMoreLabel = new Label { Text = "Learn more", TextDecorations = TextDecorations.Underline };
		var learnMoreTap = new TapGestureRecognizer();
		learnMoreTap.SetBinding(TapGestureRecognizer.CommandProperty, nameof(PaperLessDocumentsSummaryViewModel.CutoffDateLearnMoreCommand));
		learnMoreLabel.GestureRecognizers.Add(learnMoreTap);
		bannerText.Add(cutoffYearLabel);
		bannerText.Add(cutoffDateLabel);
		bannerText.Add(learnMoreLabel);

		var closeBanner = new Label { Text = "✕", VerticalOptions = LayoutOptions.Start };
		var closeBannerTap = new TapGestureRecognizer();
		closeBannerTap.SetBinding(TapGestureRecognizer.CommandProperty, nameof(PaperLessDocumentsSummaryViewModel.CloseBannerTapped));
		closeBanner.GestureRecognizers.Add(closeBannerTap);

		banner.Add(bannerText, 0, 0);
		banner.Add(closeBanner, 1, 0);
		bannerContainer.Add(banner);

		var optionsList = new CollectionView { ItemTemplate = CreatePaperLessDocumentTemplate(this) };
		optionsList.SetBinding(ItemsView.ItemsSourceProperty, nameof(PaperLessDocumentsSummaryViewModel.PaperLessListItems));

		electionsContent.Add(bannerContainer);
		electionsContent.Add(optionsList);

		var currentDeliveryContent = new VerticalStackLayout { Spacing = 12 };
		currentDeliveryContent.SetBinding(VisualElement.IsVisibleProperty, nameof(PaperLessDocumentsSummaryViewModel.IsCurrentYearTabSelected));

		var electronicHeader = new Label { Text = "Electronic", FontAttributes = FontAttributes.Bold };
		electronicHeader.SetBinding(VisualElement.IsVisibleProperty, nameof(PaperLessDocumentsSummaryViewModel.IsElectrincHeaderVisible));
		var electronicList = new VerticalStackLayout { Spacing = 4 };
		BindableLayout.SetItemTemplate(electronicList, CreateDocumentNameTemplate());
		electronicList.SetBinding(BindableLayout.ItemsSourceProperty, nameof(PaperLessDocumentsSummaryViewModel.CurrentYearOptedForElectronic));

		var paperCopiesHeader = new Label { Text = "Paper copies", FontAttributes = FontAttributes.Bold };
		paperCopiesHeader.SetBinding(VisualElement.IsVisibleProperty, nameof(PaperLessDocumentsSummaryViewModel.IsPapercopiesHeaderVisible));
		var paperCopiesList = new VerticalStackLayout { Spacing = 4 };
		BindableLayout.SetItemTemplate(paperCopiesList, CreateDocumentNameTemplate());
		paperCopiesList.SetBinding(BindableLayout.ItemsSourceProperty, nameof(PaperLessDocumentsSummaryViewModel.CurrentYearOptedForPapercopies));

		currentDeliveryContent.Add(electronicHeader);
		currentDeliveryContent.Add(electronicList);
		currentDeliveryContent.Add(paperCopiesHeader);
		currentDeliveryContent.Add(paperCopiesList);

		content.Add(electionsContent);
		content.Add(currentDeliveryContent);
		refreshView.Content = new ScrollView { Content = content };

		var root = new Grid
		{
			RowDefinitions = { new RowDefinition(GridLength.Auto), new RowDefinition(GridLength.Star) }
		};
		root.Add(tabBar, 0, 0);
		root.Add(refreshView, 0, 1);

		this.Content = root;
	}

	private static DataTemplate CreateDocumentNameTemplate()
	{
		return new DataTemplate(() =>
		{
			var label = new Label();
			// The "." path binds each item itself, so its string form is shown.
			label.SetBinding(Label.TextProperty, ".");
			return label;
		});
	}
}
