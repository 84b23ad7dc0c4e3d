/*
 * Builds the time off page in code, with sections shown or hidden by bindings to view model flags,
 * and starts the view model's load each time the page appears.
 */
using Microsoft.Maui.Controls.Xaml;
using DralaVan.Modules.TimeOff.Extensions;
using DralaVan.Modules.TimeOff.ViewModels;
using DralaVan.Shared;
using DralaVan.Shared.Controls;
using DralaVan.Shared.ViewModels;

namespace DralaVan.Modules.TimeOff.Views;

public partial class TimeOff : ContentPage
{
    private TimeOff vwTimeOff;
    private Button btnRequestTimeOff;
    private RetryLoadingView TORRefreshObj;
    private RefreshView refreshMenu;

    protected override void OnAppearing()
    {
        base.OnAppearing();
        if (BindingContext is TimeOffViewModel viewModelBase)
    {
        // The returned task is discarded, so the page appears without waiting for the load to
        // finish.
        _ = viewModelBase.OnAppearingAsync();
    }
}

    private static object Resource(string key) => Application.Current.Resources[key];

    private void InitializeComponent()
    {
        vwTimeOff = this;
        SetValue(TitleProperty, Translate("TimeOff"));
        Shell.SetNavBarIsVisible(this, false);
        Shell.SetTabBarIsVisible(this, true);
        StyleId = "vwTimeOff";

        var inverseBoolConverter = (IValueConverter)Resource("InverseBoolConverter");

        var mainGrid = new Grid
        {
            VerticalOptions = LayoutOptions.FillAndExpand,
            RowDefinitions =
            {
                new RowDefinition { Height = GridLength.Auto },
                new RowDefinition { Height = GridLength.Star }
            }
        };

        var header = new PageHeader();
        Grid.SetRow(header, 0);
        Grid.SetColumn(header, 0);
        header.SetValue(PageHeader.HasBackButtonProperty, "true");
        header.SetValue(PageHeader.PageTitleProperty, Translate("TimeOff"));
        mainGrid.Children.Add(header);

        var contentLayout = new StackLayout
        {
            AutomationId = "slTimeOffContent",
            BackgroundColor = (Color)Resource("White"),
            HorizontalOptions = LayoutOptions.FillAndExpand,
            Orientation = StackOrientation.Vertical,
            Spacing = 0,
            VerticalOptions = LayoutOptions.FillAndExpand
        };
        Grid.SetRow(contentLayout, 1);
        Grid.SetColumn(contentLayout, 0);

        // Balances loading / error state
        var balancesLoadingLayout = new StackLayout
        {
            Padding = new Thickness(0),
            BackgroundColor = (Color)Resource("White"),
            HorizontalOptions = LayoutOptions.Fill,
            Spacing = 0,
            VerticalOptions = LayoutOptions.FillAndExpand
        };
        balancesLoadingLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasBenefitBalancesData", converter: inverseBoolConverter));

        var balancesRetryView = new RetryLoadingView { AutomationId = "RefreshObj" };
        balancesRetryView.SetValue(RetryLoadingView.ErrorTextProperty, Translate("TimeOffRefreshError"));
        balancesRetryView.SetValue(RetryLoadingView.LoadingTextProperty, Translate("LoadingTimeOff"));
        balancesRetryView.SetValue(RetryLoadingView.NoDataHeaderTextProperty, Translate("TimeOffNotAvailableHeader"));
        balancesRetryView.SetValue(RetryLoadingView.NoDataTextProperty, Translate("TimeOffNotAvailableDetail"));
        balancesRetryView.SetBinding(RetryLoadingView.RefreshObjectProperty, new Binding("RefreshObj"));
        balancesLoadingLayout.Children.Add(balancesRetryView);
        contentLayout.Children.Add(balancesLoadingLayout);

        // Time off content
        var timeOffLayout = new StackLayout
        {
            AutomationId = "slTimeOff",
            BackgroundColor = (Color)Resource("White"),
            HorizontalOptions = LayoutOptions.FillAndExpand,
            Spacing = 0,
            VerticalOptions = LayoutOptions.FillAndExpand
        };
        timeOffLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasBenefitBalancesData"));

        var requestButtonLayout = new StackLayout
        {
            BackgroundColor = (Color)Resource("White"),
            HorizontalOptions = LayoutOptions.FillAndExpand,
            Orientation = StackOrientation.Vertical,
            Spacing = 0
        };
        requestButtonLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasCreateTimeOff"));

        btnRequestTimeOff = new Button
        {
            Margin = new Thickness(24, 16),
            AutomationId = "btnRequestTimeOff"
        };
        btnRequestTimeOff.SetBinding(Button.CommandProperty, new Binding("RequestTimeOffCommand"));
        btnRequestTimeOff.SetBinding(VisualElement.IsEnabledProperty, new Binding("HasTimeOffPolicies"));
        btnRequestTimeOff.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasCreateTimeOff"));
        btnRequestTimeOff.SetValue(VisualElement.StyleProperty, Resource("PrimaryButton"));
        btnRequestTimeOff.SetValue(Button.TextProperty, Translate("RequestTimeOff"));
        requestButtonLayout.Children.Add(btnRequestTimeOff);
        timeOffLayout.Children.Add(requestButtonLayout);

        var balanceHeaderLayout = new StackLayout
        {
            Padding = new Thickness(24, 16, 10, 8),
            BackgroundColor = (Color)Resource("Gray100"),
            HorizontalOptions = LayoutOptions.FillAndExpand,
            MinimumHeightRequest = 52,
            Orientation = StackOrientation.Horizontal,
            Spacing = 5
        };
        var balanceSubtitleLabel = new Label();
        balanceSubtitleLabel.SetValue(VisualElement.StyleProperty, Resource("Body_Regular"));
        balanceSubtitleLabel.SetValue(Label.TextProperty, Translate("BalanceDetailsSubtitle"));
        balanceHeaderLayout.Children.Add(balanceSubtitleLabel);
        timeOffLayout.Children.Add(balanceHeaderLayout);

        var noPoliciesLabel = new Label
        {
            Margin = new Thickness(24, 50),
            AutomationId = "NoTimeOffPoliciesMessage",
            HorizontalOptions = LayoutOptions.FillAndExpand,
            HorizontalTextAlignment = TextAlignment.Center
        };
        noPoliciesLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasTimeOffPolicies", converter: inverseBoolConverter));
        noPoliciesLabel.SetValue(VisualElement.StyleProperty, Resource("Body_Regular"));
        noPoliciesLabel.SetValue(Label.TextProperty, Translate("NoTimeOffPolicies"));
        timeOffLayout.Children.Add(noPoliciesLabel);

        var separator = new BoxView();
        separator.SetValue(VisualElement.StyleProperty, Resource("Gray_Separator"));
        timeOffLayout.Children.Add(separator);

        var benefitsScrollView = new ScrollView
        {
            VerticalScrollBarVisibility = ScrollBarVisibility.Never,
            VerticalOptions = LayoutOptions.FillAndExpand,
            HorizontalOptions = LayoutOptions.FillAndExpand
        };
        var benefitsLayout = new StackLayout
        {
            Margin = new Thickness(0, 0, 0, 0),
            AutomationId = "AccrualCategories",
            BackgroundColor = (Color)Resource("White"),
            HorizontalOptions = LayoutOptions.FillAndExpand,
            Spacing = 0,
            VerticalOptions = LayoutOptions.StartAndExpand
        };
        benefitsLayout.SetBinding(BindableLayout.ItemsSourceProperty, new Binding("Benefits"));
        BindableLayout.SetItemTemplate(benefitsLayout, new DataTemplate(LoadBenefitTemplate));
        benefitsScrollView.Content = benefitsLayout;
        timeOffLayout.Children.Add(benefitsScrollView);

        var noAccessLayout = new StackLayout
        {
            AutomationId = "slNoTORAccess",
            BackgroundColor = (Color)Resource("White"),
            HorizontalOptions = LayoutOptions.FillAndExpand,
            Orientation = StackOrientation.Vertical,
            VerticalOptions = LayoutOptions.CenterAndExpand
        };
        noAccessLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasCreateTimeOff", converter: inverseBoolConverter));

        var noAccessLabel = new Label
        {
            Margin = new Thickness(20, 50),
            AutomationId = "NoTimeOffRequests",
            HorizontalOptions = LayoutOptions.CenterAndExpand,
            HorizontalTextAlignment = TextAlignment.Center
        };
        noAccessLabel.SetValue(VisualElement.StyleProperty, Resource("Body_Regular"));
        noAccessLabel.Text = "Your employer hasn't enabled time off requests. Please contact your company administrator for help.";
        noAccessLabel.VerticalOptions = LayoutOptions.Center;
        noAccessLabel.VerticalTextAlignment = TextAlignment.Center;
        noAccessLayout.Children.Add(noAccessLabel);
        timeOffLayout.Children.Add(noAccessLayout);

        // Time off requests
        var requestsLayout = new StackLayout
        {
            AutomationId = "slTimeOffRequests",
            BackgroundColor = (Color)Resource("White"),
            HorizontalOptions = LayoutOptions.FillAndExpand,
            Spacing = 0,
            Padding = new Thickness(0),
            VerticalOptions = LayoutOptions.FillAndExpand
        };
        requestsLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasCreateTimeOff"));

        var requestsCountLayout = new StackLayout
        {
            Margin = new Thickness(0),
            Padding = new Thickness(24, 16, 0, 8),
            AutomationId = "slTORCount",
            BackgroundColor = (Color)Resource("Gray100"),
            HorizontalOptions = LayoutOptions.FillAndExpand,
            MinimumHeightRequest = 52,
            Orientation = StackOrientation.Horizontal,
            Spacing = 0
        };
        var requestsTitleLabel = new Label { AutomationId = "lblTOR" };
        requestsTitleLabel.SetValue(VisualElement.StyleProperty, Resource("Body_Regular"));
        requestsTitleLabel.SetValue(Label.TextProperty, Translate("tbManageTimeOff"));
        requestsCountLayout.Children.Add(requestsTitleLabel);

        var requestsCountLabel = new Label { AutomationId = "lblTORCount" };
        requestsCountLabel.SetValue(VisualElement.StyleProperty, Resource("Body_Regular"));
        requestsCountLabel.SetBinding(Label.TextProperty, new Binding("TimeOffRequestsCount", stringFormat: " ({0})"));
        requestsCountLayout.Children.Add(requestsCountLabel);
        requestsLayout.Children.Add(requestsCountLayout);

        TORRefreshObj = new RetryLoadingView
        {
            Margin = new Thickness(0, 0, 0, 0),
            AutomationId = "TORRefreshObj"
        };
        TORRefreshObj.SetValue(Microsoft.Maui.Controls.Compatibility.Layout.PaddingProperty, new Thickness(0));
        TORRefreshObj.SetValue(RetryLoadingView.ErrorTextProperty, Translate("TORRefreshError"));
        TORRefreshObj.HorizontalOptions = LayoutOptions.CenterAndExpand;
        TORRefreshObj.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasTORData", converter: inverseBoolConverter));
        TORRefreshObj.SetValue(RetryLoadingView.LoadingTextProperty, Translate("LoadingTOR"));
        TORRefreshObj.SetValue(RetryLoadingView.NoDataTextProperty, Translate("NoTOR"));
        TORRefreshObj.SetBinding(RetryLoadingView.RefreshObjectProperty, new Binding("TORRefreshObj"));
        TORRefreshObj.VerticalOptions = LayoutOptions.CenterAndExpand;
        requestsLayout.Children.Add(TORRefreshObj);

        refreshMenu = new RefreshView
        {
            HorizontalOptions = LayoutOptions.Fill,
            VerticalOptions = LayoutOptions.FillAndExpand
        };
        refreshMenu.SetBinding(RefreshView.IsRefreshingProperty, new Binding("IsRefreshing"));
        refreshMenu.SetBinding(RefreshView.CommandProperty, new Binding("RefreshCommand"));

        var requestsCollectionView = new CollectionView
        {
            AutomationId = "TimeOffRequests",
            VerticalOptions = LayoutOptions.FillAndExpand,
            BackgroundColor = (Color)Resource("Gray100"),
            HorizontalOptions = LayoutOptions.FillAndExpand,
            VerticalScrollBarVisibility = ScrollBarVisibility.Never,
            SelectionMode = SelectionMode.None
        };
        requestsCollectionView.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasTORData"));
        requestsCollectionView.SetBinding(ItemsView.ItemsSourceProperty, new Binding("TimeOffRequests"));
        AutomationProperties.SetIsInAccessibleTree(requestsCollectionView, false);
        requestsCollectionView.ItemTemplate = new DataTemplate(LoadTimeOffRequestTemplate);

        refreshMenu.Content = requestsCollectionView;
        requestsLayout.Children.Add(refreshMenu);
        timeOffLayout.Children.Add(requestsLayout);
        contentLayout.Children.Add(timeOffLayout);
        mainGrid.Children.Add(contentLayout);

        Content = mainGrid;
    }
}
