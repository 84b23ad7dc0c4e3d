/*
 * Builds the direct deposit page in code: paired headers and panels are shown or hidden by bound
 * flags, and accounts appear in a grouped list with pull-to-refresh.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using DralaVan.Modules.Pay.Extensions;
using DralaVan.Shared.Controls;

namespace DralaVan.Modules.Pay.Views;

public partial class DirectDepositView : ContentPage
{
    private DirectDepositView vwDirectDepositView;
    private ListView lvDepositGroup;

    private void InitializeComponent()
    {
        vwDirectDepositView = this;
        StyleId = "vwDirectDepositView";
        SetValue(AutomationIdProperty, "vwDirectDepositView");
        SetValue(Shell.NavBarIsVisibleProperty, false);
        SetValue(Shell.TabBarIsVisibleProperty, true);

        var rootLayout = new StackLayout
        {
            VerticalOptions = LayoutOptions.FillAndExpand,
            Spacing = 0d
        };

        var readWriteHeader = new PageHeader();
        readWriteHeader.SetValue(PageHeader.PageTitleProperty, Translate("DirectDepositAccounts"));
        readWriteHeader.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasDDReadWriteHeader"));
        readWriteHeader.SetValue(PageHeader.HasBackButtonProperty, "True");
        readWriteHeader.SetValue(PageHeader.IconNameProperty, "ico_ddadd");
        rootLayout.Children.Add(readWriteHeader);

        var readOnlyHeader = new PageHeader();
        readOnlyHeader.SetValue(PageHeader.PageTitleProperty, Translate("DirectDepositAccounts"));
        readOnlyHeader.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasDDReadWriteHeader", converter: (IValueConverter?)FindResource("InverseBoolConverter")));
        readOnlyHeader.SetValue(PageHeader.HasBackButtonProperty, "True");
        rootLayout.Children.Add(readOnlyHeader);

        var scrollView = new ScrollView
        {
            Padding = new Thickness(0d),
            Orientation = ScrollOrientation.Vertical,
            VerticalOptions = LayoutOptions.FillAndExpand
        };

        var payLayout = new StackLayout
        {
            Padding = new Thickness(0d),
            AutomationId = "slPay",
            HorizontalOptions = LayoutOptions.FillAndExpand,
            Spacing = 0d,
            VerticalOptions = LayoutOptions.Fill
        };
        payLayout.SetValue(VisualElement.BackgroundColorProperty, FindResource("White"));

        var noAccountsLayout = new StackLayout
        {
            Padding = new Thickness(0d),
            Spacing = 0d,
            VerticalOptions = LayoutOptions.FillAndExpand,
            HorizontalOptions = LayoutOptions.Fill
        };
        noAccountsLayout.SetValue(VisualElement.BackgroundColorProperty, FindResource("Gray100"));
        noAccountsLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasDirectDepopsitAccounts", converter: (IValueConverter?)FindResource("InverseBoolConverter")));

        var retryLoadingView = new RetryLoadingView();
        retryLoadingView.SetValue(AutomationIdProperty, "RefreshObj");
        retryLoadingView.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasDirectDepositReadWrite", converter: (IValueConverter?)FindResource("InverseBoolConverter")));
        retryLoadingView.SetValue(RetryLoadingView.ErrorTextProperty, Translate("DirectDepositRefreshError"));
        retryLoadingView.SetValue(RetryLoadingView.LoadingTextProperty, Translate("LoadingDirectDeposit"));
        retryLoadingView.SetValue(RetryLoadingView.NoDataHeaderTextProperty, Translate("DirectDepositAccountsNotAvailableHeader"));
        retryLoadingView.SetValue(RetryLoadingView.NoDataTextProperty, Translate("DirectDepositAccountsNotAvailableDetail"));
        retryLoadingView.SetBinding(RetryLoadingView.RefreshObjectProperty, new Binding("RefreshObj"));
        noAccountsLayout.Children.Add(retryLoadingView);

        var addFirstAccountLayout = new StackLayout
        {
            HorizontalOptions = LayoutOptions.CenterAndExpand,
            Margin = new Thickness(16d, 0d, 16d, 0d),
            VerticalOptions = LayoutOptions.CenterAndExpand,
            Spacing = 20d
        };
        addFirstAccountLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasDirectDepositReadWrite"));

        var addFirstAccountLabel = new Label
        {
            HorizontalTextAlignment = TextAlignment.Center
        };
        addFirstAccountLabel.SetValue(Label.TextProperty, Translate("AddFirstDDAccount"));
        addFirstAccountLabel.SetValue(VisualElement.StyleProperty, FindResource("H4"));
        addFirstAccountLayout.Children.Add(addFirstAccountLabel);

        var addAccountFrame = new Frame
        {
            Padding = new Thickness(10d),
            AutomationId = "btnAddNewDirectDeposit",
            HorizontalOptions = LayoutOptions.FillAndExpand
        };
        addAccountFrame.SetValue(VisualElement.StyleProperty, FindResource("PayFrameStyle"));

        var addAccountTap = new TapGestureRecognizer
        {
            NumberOfTapsRequired = 1
        };
        addAccountTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.AddDirectDepositAccountCommand", source: this));
        addAccountTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
        addAccountFrame.GestureRecognizers.Add(addAccountTap);

        var addAccountContent = new StackLayout
        {
            Orientation = StackOrientation.Horizontal,
            HorizontalOptions = LayoutOptions.CenterAndExpand,
            Spacing = 10d
        };

        var addAccountIcon = new FFImageLoading.Maui.SvgCachedImage
        {
            HeightRequest = 24d,
            WidthRequest = 24d
        };
        addAccountIcon.SetValue(FFImageLoading.Maui.CachedImage.SourceProperty, new FFImageLoading.Maui.ImageSourceConverter().ConvertFromInvariantString("ico_add_account"));
        addAccountContent.Children.Add(addAccountIcon);

        var addAccountLabel = new Label
        {
            AutomationId = "lblOffllinePunchInfo"
        };
        addAccountLabel.SetValue(VisualElement.StyleProperty, FindResource("H5"));
        addAccountLabel.SetValue(Label.TextProperty, Translate("AddDepositAccount"));
        addAccountLabel.SetValue(Label.TextColorProperty, FindResource("White"));
        addAccountContent.Children.Add(addAccountLabel);

        addAccountFrame.Content = addAccountContent;
        addFirstAccountLayout.Children.Add(addAccountFrame);
        noAccountsLayout.Children.Add(addFirstAccountLayout);
        payLayout.Children.Add(noAccountsLayout);

        var depositGroupList = new ListView(ListViewCachingStrategy.RecycleElement)
        {
            StyleId = "lvDepositGroup",
            AutomationId = "lvDepositGroup",
            IsGroupingEnabled = true,
            Margin = new Thickness(0d),
            SelectionMode = ListViewSelectionMode.Single,
            HasUnevenRows = true,
            SeparatorVisibility = SeparatorVisibility.None,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            VerticalOptions = LayoutOptions.FillAndExpand,
            IsPullToRefreshEnabled = true,
            VerticalScrollBarVisibility = ScrollBarVisibility.Never
        };
        lvDepositGroup = depositGroupList;
        depositGroupList.SetBinding(ListView.ItemsSourceProperty, new Binding("CategorizedDirectDepositList"));
        depositGroupList.SetValue(AutomationProperties.IsInAccessibleTreeProperty, false);
        depositGroupList.SetValue(VisualElement.BackgroundColorProperty, FindResource("Gray100"));
        depositGroupList.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasDirectDepopsitAccounts"));
        depositGroupList.SetBinding(ListView.IsRefreshingProperty, new Binding("IsRefreshing"));
        depositGroupList.SetBinding(ListView.RefreshCommandProperty, new Binding("RefreshGroupCommand"));
        depositGroupList.GroupHeaderTemplate = new DataTemplate(new GroupHeaderTemplate().LoadDataTemplate);
        depositGroupList.ItemTemplate = CreateDirectDepositItemTemplate();
        payLayout.Children.Add(depositGroupList);

        scrollView.Content = payLayout;
        rootLayout.Children.Add(scrollView);
        Content = rootLayout;
    }

    private static object? Translate(string key)
    {
        return ((IMarkupExtension)new TranslateResourceExtension { Text = key }).ProvideValue(null);
    }

    private object? FindResource(string key)
    {
        // Page resources win over application resources; a missing key yields null.
        if (Resources.TryGetValue(key, out var value))
            return value;
        if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
            return value;
        return null;
    }
}
