/*
 * Builds the manager dashboard page in code: a header, a loading and retry panel shown while
 * HasPersonData is false, and a content panel holding a view picker, one child view per manager
 * view, and a search results list. Each part's visibility is bound to a flag on the page's view
 * model. RefreshData, set as a Shell query parameter, asks that view model to reload.
 */
using DralaVan.Modules.Dashboard.ViewModels;
using DralaVan.Modules.Dashboard.Services;
using DralaVan.Shared.Controls;
using DralaVan.Modules.ManageEmployees.Views;
using DralaVan.Modules.TimeOff.Views;
using DralaVan.Modules.TimeCard.Views;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Extensions.DependencyInjection;
using SharedTranslate = DralaVan.Shared.Extensions.TranslateResourceExtension;
using DashboardTranslate = DralaVan.Modules.Dashboard.Extensions.TranslateResourceExtension;

namespace DralaVan.Modules.Dashboard.Views
{
    [QueryProperty(nameof(RefreshData), nameof(RefreshData))]
    [QueryProperty(nameof(IsNavigationBack), nameof(IsNavigationBack))]
    public partial class ManagerDashboard : ContentPage
    {
        private ManagerDashboard vwManagerDashboard;
        private MyTeam vwMyTeam;
        private ManageTimeOff vwManageTimeOff;
        private ManageTimeCards vwManageTimeCards;
        private ManageCriticalExceptions vwManageCriticalExceptions;
        private ManageNonCriticalExceptions vwManageNonCriticalExceptions;
        private ManageMissedPunchRequests vwManageMissedPunchRequests;
        private ManagePunchLocationRestrictions vwManagePunchLocationRestrictions;
        private ListView lvSearchResults;

        public bool RefreshData
        {
            init
            {
                // Only a true value reloads, and only once BindingContext is a
                // ManagerDashboardViewModel; the returned task is discarded, not awaited.
                if (value)
                    if (BindingContext is ManagerDashboardViewModel vm)
                        _ = vm.InitializeManagerDashboard();

            }
        }

        public bool IsNavigationBack { get; set; }

        private static object FindResource(string key)
        {
            if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out var value))
                return value;
            return null;
        }

        private static object Translate(IMarkupExtension extension)
        {
            // Passes no service provider, so the extension must produce its text without one.
            return extension.ProvideValue(null);
        }

        private void InitializeComponent()
        {
            vwManagerDashboard = this;
            if (StyleId == null)
                StyleId = "vwManagerDashboard";

            Shell.SetNavBarIsVisible(this, false);
            Shell.SetTabBarIsVisible(this, true);

            var root = new StackLayout();

            var header = new ActionPageHeader
            {
                Padding = new Thickness(12, 0, 10, 0),
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            header.SetValue(ActionPageHeader.ActionAdditionalProperty, "Slider.svg");
            header.SetValue(ActionPageHeader.ActionMainProperty, "search.svg");
            header.SetValue(ActionPageHeader.HasGoBackButtonProperty, true);
            header.SetValue(ActionPageHeader.PageTitleProperty, Translate(new SharedTranslate { Text = "ManageEmployees" }));
            root.Children.Add(header);

            var body = new StackLayout
            {
                Padding = new Thickness(0),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Spacing = 0,
                VerticalOptions = LayoutOptions.FillAndExpand
            };

            // Shown while no dashboard data is available
            var loadingLayout = new StackLayout
            {
                Padding = new Thickness(0),
                BackgroundColor = (Color)FindResource("Gray100"),
                HorizontalOptions = LayoutOptions.Fill,
                Spacing = 0,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            loadingLayout.SetBinding(VisualElement.IsVisibleProperty,
                new Binding("HasPersonData", converter: (IValueConverter)FindResource("InverseBoolConverter")));

            var retryLoadingView = new RetryLoadingView
            {
                AutomationId = "RefreshObj"
            };
            retryLoadingView.SetValue(RetryLoadingView.ErrorTextProperty, Translate(new DashboardTranslate { Text = "ManagerDashboardRefreshError" }));
            retryLoadingView.SetValue(RetryLoadingView.LoadingTextProperty, Translate(new DashboardTranslate { Text = "LoadingManagerDashboard" }));
            retryLoadingView.SetValue(RetryLoadingView.NoDataHeaderTextProperty, Translate(new DashboardTranslate { Text = "DashboardNotAvailableHeader" }));
            retryLoadingView.SetValue(RetryLoadingView.NoDataTextProperty, Translate(new DashboardTranslate { Text = "DashboardNotAvailableDetail" }));
            retryLoadingView.SetBinding(RetryLoadingView.RefreshObjectProperty, new Binding("RefreshObj"));
            loadingLayout.Children.Add(retryLoadingView);
            body.Children.Add(loadingLayout);

            var contentLayout = new StackLayout
            {
                BackgroundColor = (Color)FindResource("White"),
                Orientation = StackOrientation.Vertical,
                Spacing = 0,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            contentLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasPersonData"));

            // No search results
            var noResultsLayout = new StackLayout
            {
                Padding = new Thickness(0),
                BackgroundColor = (Color)FindResource("White"),
                HorizontalOptions = LayoutOptions.Fill,
                Spacing = 0,
                VerticalOptions = LayoutOptions.Start
            };
            noResultsLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasNoSearchResults"));

            var noResultsLabel = new Label
            {
                Margin = new Thickness(24, 20, 24, 0),
                AutomationId = "lblNoSearchResults",
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                LineHeight = 1.2,
                Style = (Style)FindResource("Body_Regular"),
                VerticalOptions = LayoutOptions.Center
            };
            noResultsLabel.SetValue(Label.TextProperty, Translate(new SharedTranslate { Text = "NoSearchResults" }));
            noResultsLayout.Children.Add(noResultsLabel);
            contentLayout.Children.Add(noResultsLayout);

            // View selector
            var filterLayout = new StackLayout
            {
                Margin = new Thickness(24, 20),
                BackgroundColor = (Color)FindResource("White"),
                Orientation = StackOrientation.Vertical
            };
            filterLayout.SetBinding(VisualElement.IsVisibleProperty,
                new Binding("IsSearchResultsVisible", converter: (IValueConverter)FindResource("InverseBoolConverter")));

            var clientLabel = new Label
            {
                Margin = new Thickness(0, 0, 0, 5),
                AutomationId = "lblClient",
                LineBreakMode = LineBreakMode.WordWrap,
                Style = (Style)FindResource("Body_Regular"),
                VerticalOptions = LayoutOptions.Center
            };
            clientLabel.SetBinding(Label.TextProperty, new Binding("SelectedFilter"));
            filterLayout.Children.Add(clientLabel);

            var viewPicker = new PickerView
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                MinimumHeightRequest = 48,
                VerticalOptions = LayoutOptions.Start
            };
            viewPicker.SetBinding(PickerView.PickerItemsSourceProperty, new Binding("ManagerViews"));
            viewPicker.SetBinding(PickerView.SelectedOptionProperty, new Binding("SelectedView"));
            filterLayout.Children.Add(viewPicker);
            contentLayout.Children.Add(filterLayout);

            // Manager views
            var viewsLayout = new StackLayout
            {
                BackgroundColor = (Color)FindResource("Gray100"),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Spacing = 0,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            viewsLayout.SetBinding(VisualElement.IsVisibleProperty,
                new Binding("IsSearchResultsVisible", converter: (IValueConverter)FindResource("InverseBoolConverter")));

            vwMyTeam = new MyTeam { StyleId = "vwMyTeam", VerticalOptions = LayoutOptions.FillAndExpand };
            vwMyTeam.SetBinding(VisualElement.IsVisibleProperty, new Binding("BindingContext.IsCurrentlyViewingMyTeamOrEveryone", source: this));
            viewsLayout.Children.Add(vwMyTeam);

            vwManageTimeOff = new ManageTimeOff { StyleId = "vwManageTimeOff", VerticalOptions = LayoutOptions.FillAndExpand };
            vwManageTimeOff.SetBinding(VisualElement.IsVisibleProperty, new Binding("BindingContext.IsCurrentlyViewingTimeOff", source: this));
            viewsLayout.Children.Add(vwManageTimeOff);

            vwManageTimeCards = new ManageTimeCards { StyleId = "vwManageTimeCards", VerticalOptions = LayoutOptions.FillAndExpand };
            vwManageTimeCards.SetBinding(VisualElement.IsVisibleProperty, new Binding("BindingContext.IsCurrentlyViewingTimeCards", source: this));
            viewsLayout.Children.Add(vwManageTimeCards);

            vwManageCriticalExceptions = new ManageCriticalExceptions { StyleId = "vwManageCriticalExceptions", VerticalOptions = LayoutOptions.FillAndExpand };
            vwManageCriticalExceptions.SetBinding(VisualElement.IsVisibleProperty, new Binding("BindingContext.IsCurrentlyViewingCriticalExceptions", source: this));
            viewsLayout.Children.Add(vwManageCriticalExceptions);

            vwManageNonCriticalExceptions = new ManageNonCriticalExceptions { StyleId = "vwManageNonCriticalExceptions", VerticalOptions = LayoutOptions.FillAndExpand };
            vwManageNonCriticalExceptions.SetBinding(VisualElement.IsVisibleProperty, new Binding("BindingContext.IsCurrentlyViewingNonCriticalExceptions", source: this));
            viewsLayout.Children.Add(vwManageNonCriticalExceptions);

            vwManageMissedPunchRequests = new ManageMissedPunchRequests { StyleId = "vwManageMissedPunchRequests", VerticalOptions = LayoutOptions.FillAndExpand };
            vwManageMissedPunchRequests.SetBinding(VisualElement.IsVisibleProperty, new Binding("BindingContext.IsCurrentlyViewingMissedPunchRequests", source: this));
            viewsLayout.Children.Add(vwManageMissedPunchRequests);

            vwManagePunchLocationRestrictions = new ManagePunchLocationRestrictions { StyleId = "vwManagePunchLocationRestrictions", VerticalOptions = LayoutOptions.FillAndExpand };
            vwManagePunchLocationRestrictions.SetBinding(VisualElement.IsVisibleProperty, new Binding("BindingContext.IsCurrentlyViewingPunchLocationRestrictions", source: this));
            viewsLayout.Children.Add(vwManagePunchLocationRestrictions);

            contentLayout.Children.Add(viewsLayout);

            // Search results
            var searchResultsLayout = new StackLayout
            {
                BackgroundColor = (Color)FindResource("Gray100"),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            searchResultsLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsSearchResultsVisible"));

            lvSearchResults = new ListView
            {
                StyleId = "lvSearchResults",
                AutomationId = "lvSearchResults",
                BackgroundColor = (Color)FindResource("White"),
                HasUnevenRows = true,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                SeparatorVisibility = SeparatorVisibility.None,
                VerticalOptions = LayoutOptions.FillAndExpand,
                ItemTemplate = new DataTemplate(CreateSearchResultCell)
            };
            AutomationProperties.SetIsInAccessibleTree(lvSearchResults, false);
            lvSearchResults.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsSearchResultsVisible"));
            lvSearchResults.SetBinding(ListView.ItemsSourceProperty, new Binding("SearchResults"));
            searchResultsLayout.Children.Add(lvSearchResults);
            contentLayout.Children.Add(searchResultsLayout);

            body.Children.Add(contentLayout);
            root.Children.Add(body);

            Content = root;
        }
    }
}
