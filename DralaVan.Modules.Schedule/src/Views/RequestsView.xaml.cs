/*
 * Builds the requests page in code: a header, a tab strip, and a grid that stacks a loading/retry
 * layer under two pull-to-refresh lists bound to SentRequests and ReceivedRequests. Each list's
 * visibility follows SelectedTab (converter parameter "0" or "1") and the inverse of IsLoading.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using DralaVan.Modules.Schedule.Controls;
using DralaVan.Modules.Schedule.Converters;
using DralaVan.Modules.Schedule.Extensions;
using DralaVan.Shared.Controls;

namespace DralaVan.Modules.Schedule.Views
{
    public partial class RequestsView : ContentPage
    {
        /// <summary>
        /// Creates the named fields first and registers them in the page's name scope, then builds
        /// the rest of the layout.
        /// </summary>
        private void InitializeComponent()
        {
            var rootLayout = new StackLayout();
            var pageGrid = new Grid();
            var contentGrid = new Grid();

            INameScope nameScope = NameScope.GetNameScope(this) ?? new NameScope();
            NameScope.SetNameScope(this, nameScope);

            vwRequestsView = this;
            refreshSentRequests = new RefreshView();
            cv = new CollectionView();
            refreshReceivedRequests = new RefreshView();

            nameScope.RegisterName("vwRequestsView", this);
            nameScope.RegisterName("refreshSentRequests", refreshSentRequests);
            nameScope.RegisterName("cv", cv);
            nameScope.RegisterName("refreshReceivedRequests", refreshReceivedRequests);
            refreshSentRequests.StyleId = "refreshSentRequests";
            cv.StyleId = "cv";
            refreshReceivedRequests.StyleId = "refreshReceivedRequests";

            this.AutomationId = "vwRequestsView";
            Shell.SetNavBarIsVisible(this, false);
            Shell.SetTabBarIsVisible(this, true);
            this.StyleId = "vwRequestsView";

            var scheduleHeader = new ScheduleHeader();
            scheduleHeader.PageTitle = Translate("Requests");
            scheduleHeader.HasLeftIcon = true;
            scheduleHeader.LeftIconSource = ImageSource.FromFile("chevron_left");
            scheduleHeader.SetBinding(ScheduleHeader.LeftIconTappedProperty, new Binding("GoBackCommand"));
            scheduleHeader.HasFirstRightIcon = true;
            scheduleHeader.FirstRightIconSource = ImageSource.FromFile("filter");
            scheduleHeader.SetBinding(ScheduleHeader.FirstRightIconTappedProperty, new Binding("NavigateToRequestsFiltersCommand"));
            rootLayout.Children.Add(scheduleHeader);

            var tabView = new TabView();
            tabView.SetBinding(TabView.TabsProperty, new Binding("Tabs", BindingMode.TwoWay));
            tabView.SelectedColor = GetResource<Color>("Blue400");
            tabView.TextStyle = GetResource<Style>("Body_Regular");
            tabView.SetBinding(TabView.SelectedTabProperty, new Binding("SelectedTab"));
            tabView.SetBinding(TabView.OnSelectedTabChangedProperty, new Binding("SwapTabsCommand"));
            tabView.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasMultipleTabs"));
            rootLayout.Children.Add(tabView);

            pageGrid.AutomationId = "slRequestsPage";
            pageGrid.VerticalOptions = LayoutOptions.FillAndExpand;
            pageGrid.BackgroundColor = Colors.White;

            contentGrid.VerticalOptions = LayoutOptions.FillAndExpand;
            contentGrid.HorizontalOptions = LayoutOptions.FillAndExpand;

            var loadingLayout = new StackLayout();
            loadingLayout.Padding = new Thickness(0);
            loadingLayout.Spacing = 0;
            loadingLayout.VerticalOptions = LayoutOptions.FillAndExpand;
            loadingLayout.HorizontalOptions = LayoutOptions.FillAndExpand;
            loadingLayout.BackgroundColor = Colors.White;
            loadingLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsLoading"));

            var retryLoadingView = new RetryLoadingView();
            retryLoadingView.AutomationId = "RefreshObj";
            retryLoadingView.HorizontalOptions = LayoutOptions.CenterAndExpand;
            retryLoadingView.VerticalOptions = LayoutOptions.CenterAndExpand;
            retryLoadingView.ErrorText = Translate("ErrorLoadingRequests");
            retryLoadingView.LoadingText = Translate("LoadingRequests");
            retryLoadingView.SetBinding(RetryLoadingView.RefreshObjectProperty, new Binding("RefreshObj"));
            loadingLayout.Children.Add(retryLoadingView);
            contentGrid.Children.Add(loadingLayout);

            refreshSentRequests.SetBinding(VisualElement.IsVisibleProperty, new Binding("SelectedTab", converter: new TabEnumToBoolConverter(), converterParameter: "0"));
            refreshSentRequests.SetBinding(RefreshView.IsRefreshingProperty, new Binding("IsRefreshing", BindingMode.TwoWay));
            refreshSentRequests.SetBinding(RefreshView.CommandProperty, new Binding("RefreshSentRequestsCommand"));

            cv.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsLoading", converter: GetResource<IValueConverter>("InverseBoolConverter")));
            cv.SetBinding(ItemsView.ItemsSourceProperty, new Binding("SentRequests"));
            cv.SetBinding(ItemsView.RemainingItemsThresholdProperty, new Binding("RemainingItemsThresholdSentRequests"));
            cv.SetBinding(ItemsView.RemainingItemsThresholdReachedCommandProperty, new Binding("LoadMoreSentRequestsCommand"));
            cv.VerticalScrollBarVisibility = ScrollBarVisibility.Always;
            cv.Margin = new Thickness(0);
            cv.BackgroundColor = GetResource<Color>("Gray100");

            var sentRequestsTemplate = new DataTemplate();
            var sentRequestsTemplateLoader = new SentRequestsTemplate
            {
                parentValues = new object[] { sentRequestsTemplate, cv, refreshSentRequests, contentGrid, pageGrid, rootLayout, this },
                root = this
            };
            sentRequestsTemplate.LoadTemplate = sentRequestsTemplateLoader.LoadDataTemplate;
            cv.ItemTemplate = sentRequestsTemplate;
            cv.EmptyView = CreateEmptyView("ThereAreNoSentScheduleRequests");

            refreshSentRequests.Content = cv;
            contentGrid.Children.Add(refreshSentRequests);

            refreshReceivedRequests.SetBinding(VisualElement.IsVisibleProperty, new Binding("SelectedTab", converter: new TabEnumToBoolConverter(), converterParameter: "1"));
            refreshReceivedRequests.SetBinding(RefreshView.IsRefreshingProperty, new Binding("IsRefreshing", BindingMode.TwoWay));
            refreshReceivedRequests.SetBinding(RefreshView.CommandProperty, new Binding("RefreshReceivedRequestsCommand"));

            var receivedRequestsView = new CollectionView();
            receivedRequestsView.SetBinding(ItemsView.ItemsSourceProperty, new Binding("ReceivedRequests"));
            receivedRequestsView.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsLoading", converter: GetResource<IValueConverter>("InverseBoolConverter")));
            receivedRequestsView.SetBinding(ItemsView.RemainingItemsThresholdProperty, new Binding("RemainingItemsThresholdReceivedRequests"));
            receivedRequestsView.SetBinding(ItemsView.RemainingItemsThresholdReachedCommandProperty, new Binding("LoadMoreReceivedRequestsCommand"));
            receivedRequestsView.VerticalScrollBarVisibility = ScrollBarVisibility.Always;
            receivedRequestsView.Margin = new Thickness(0);
            receivedRequestsView.BackgroundColor = GetResource<Color>("Gray100");

            var receivedRequestsTemplate = new DataTemplate();
            var receivedRequestsTemplateLoader = new ReceivedRequestsTemplate
            {
                parentValues = new object[] { receivedRequestsTemplate, receivedRequestsView, refreshReceivedRequests, contentGrid, pageGrid, rootLayout, this },
                root = this
            };
            receivedRequestsTemplate.LoadTemplate = receivedRequestsTemplateLoader.LoadDataTemplate;
            receivedRequestsView.ItemTemplate = receivedRequestsTemplate;
            receivedRequestsView.EmptyView = CreateEmptyView("ThereAreNoReceivedScheduleRequests");

            refreshReceivedRequests.Content = receivedRequestsView;
            contentGrid.Children.Add(refreshReceivedRequests);

            pageGrid.Children.Add(contentGrid);
            rootLayout.Children.Add(pageGrid);
            this.Content = rootLayout;
        }

        private static ContentView CreateEmptyView(string textKey)
        {
            var emptyLayout = new StackLayout();
            emptyLayout.HorizontalOptions = LayoutOptions.FillAndExpand;
            emptyLayout.VerticalOptions = LayoutOptions.FillAndExpand;

            var emptyLabel = new Label();
            emptyLabel.Text = Translate(textKey);
            emptyLabel.Style = GetResource<Style>("Body_Regular");
            emptyLabel.HorizontalOptions = LayoutOptions.CenterAndExpand;
            emptyLabel.VerticalOptions = LayoutOptions.CenterAndExpand;
            emptyLayout.Children.Add(emptyLabel);

            return new ContentView { Content = emptyLayout };
        }

        private static string Translate(string key)
        {
            // Runs the markup extension directly with a null service provider.
            return (string)((IMarkupExtension)new TranslateResourceExtension { Text = key }).ProvideValue(null);
        }

        private static T GetResource<T>(string key)
        {
            // Reads only app-level resources; the cast fails if the stored value is not a T.
            return (T)Application.Current.Resources[key];
        }
    }
}
