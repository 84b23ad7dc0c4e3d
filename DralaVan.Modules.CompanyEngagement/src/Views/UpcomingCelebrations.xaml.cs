/*
 * Builds the upcoming-celebrations page in code: a header, a tab view, retry views, an info banner
 * and one grouped list, all bound to the view model given to the constructor. List scrolling is
 * passed on to the view model, and texts and styles come from the Translate and FindResource
 * helpers.
 */
using DralaVan.Shared.Constants;
using DralaVan.Shared.Controls;
using DralaVan.Modules.CompanyEngagement.Extensions;
using DralaVan.Modules.CompanyEngagement.ViewModels;
using DralaVan.Shared.Models.CompanyEngagement;
using FFImageLoading.Maui;
using Microsoft.Maui.Controls.Xaml;

namespace DralaVan.Modules.CompanyEngagement.Views;

public partial class UpcomingCelebrations : ContentPage
{
    #region Variables
    UpcomingCelebrationsViewModel _vm;
    UpcomingCelebrations vwUpcomingCelebrations;
    CustomTabView celebrationsTabView;
    ListView cvBirthday;
    #endregion Variables

    #region Initialization
    /// <summary>
    /// InitializeComponent runs before BindingContext is set, so the bindings it creates resolve
    /// once the view model is assigned.
    /// </summary>
    public UpcomingCelebrations(UpcomingCelebrationsViewModel vm)
    {
        InitializeComponent();
        _vm = vm;
        BindingContext = _vm;
    }

    public void OnAnalyticsScreenView(string screenName)
    {
        // The app's analytics events go through its logger (AppCenter Analytics).
        DralaVan.Shared.Helpers.ResolveServiceHelper.GetService<DralaVan.Shared.Logging.ILogger>().TrackEvent(screenName);
    }
    /// <summary>
    /// Event handlers must return void, so this handler is async void.
    /// </summary>
    private async void cvBirthday_Scrolled(object sender, ScrolledEventArgs e)
    {
        // Forwards each scroll event's arguments to the view model.
        await _vm.BirthsdaysListScrolledAsync(e);
    }
    #endregion Initialization

    #region Layout
    /// <summary>
    /// Both tabs share one list bound to CurrentGroupedCelebrations, and the tab flags only switch
    /// the retry view and info text. The retry view shows when that list is empty, and the info
    /// banner shows when it is not.
    /// </summary>
    private void InitializeComponent()
    {
        vwUpcomingCelebrations = this;
        Shell.SetNavBarIsVisible(this, false);
        Shell.SetTabBarIsVisible(this, false);

        var rootLayout = new StackLayout
        {
            VerticalOptions = LayoutOptions.FillAndExpand,
            HorizontalOptions = LayoutOptions.FillAndExpand
        };

        var pageHeader = new PageHeader();
        pageHeader.SetValue(PageHeader.HasBackButtonProperty, "True");
        pageHeader.SetValue(PageHeader.PageTitleProperty, Translate("UpcomingCelebrations"));
        rootLayout.Children.Add(pageHeader);

        var tabLayout = new StackLayout
        {
            VerticalOptions = LayoutOptions.Fill,
            HorizontalOptions = LayoutOptions.FillAndExpand
        };
        celebrationsTabView = new CustomTabView { AutomationId = "celebrationsTabView" };
        celebrationsTabView.SetBinding(BindingContextProperty, new Binding("."));
        tabLayout.Children.Add(celebrationsTabView);
        rootLayout.Children.Add(tabLayout);

        var contentLayout = new StackLayout
        {
            HorizontalOptions = LayoutOptions.FillAndExpand,
            VerticalOptions = LayoutOptions.FillAndExpand
        };

        // Birthdays retry / empty state
        var birthdaysLayout = new StackLayout();
        birthdaysLayout.SetBinding(IsVisibleProperty, new Binding("IsBirthdaysTabSelected"));
        var birthdaysRefresh = new RetryLoadingView { AutomationId = "BirthdaysRefreshObj" };
        birthdaysRefresh.SetValue(RetryLoadingView.ErrorTextProperty, Translate("BirthdaysRefreshError"));
        birthdaysRefresh.SetValue(RetryLoadingView.LoadingTextProperty, Translate("LoadingBirthdays"));
        birthdaysRefresh.Margin = new Thickness(0, 220, 0, 20);
        birthdaysRefresh.SetBinding(IsVisibleProperty, new Binding("CurrentGroupedCelebrations", converter: (IValueConverter)FindResource("IsEmptyListToBoolConverter")));
        birthdaysRefresh.SetValue(RetryLoadingView.NoDataHeaderTextProperty, Translate("NoUpcomingBirthdays"));
        birthdaysRefresh.SetValue(RetryLoadingView.NoDataTextProperty, Translate("NoUpcomingBirthdaysDetailedMessage"));
        birthdaysRefresh.SetBinding(RetryLoadingView.RefreshObjectProperty, new Binding("BirthdaysRefreshObject"));
        birthdaysLayout.Children.Add(birthdaysRefresh);
        contentLayout.Children.Add(birthdaysLayout);

        // Anniversaries retry / empty state
        var anniversariesLayout = new StackLayout();
        anniversariesLayout.SetBinding(IsVisibleProperty, new Binding("IsAnniversariesTabSelected"));
        var anniversariesRefresh = new RetryLoadingView { AutomationId = "AnniversariesRefreshObj" };
        anniversariesRefresh.SetValue(RetryLoadingView.ErrorTextProperty, Translate("AnniversariesRefreshError"));
        anniversariesRefresh.SetValue(RetryLoadingView.LoadingTextProperty, Translate("LoadingAnniversaries"));
        anniversariesRefresh.Margin = new Thickness(0, 220, 0, 20);
        anniversariesRefresh.SetBinding(IsVisibleProperty, new Binding("CurrentGroupedCelebrations", converter: (IValueConverter)FindResource("IsEmptyListToBoolConverter")));
        anniversariesRefresh.SetValue(RetryLoadingView.NoDataHeaderTextProperty, Translate("NoUpcomingAnniversaries"));
        anniversariesRefresh.SetValue(RetryLoadingView.NoDataTextProperty, Translate("NoUpcomingAnniversariesDetailedMessage"));
        anniversariesRefresh.SetBinding(RetryLoadingView.RefreshObjectProperty, new Binding("AnniversariesRefreshObject"));
        anniversariesLayout.Children.Add(anniversariesRefresh);
        contentLayout.Children.Add(anniversariesLayout);

        // Date range info banner
        var infoFrame = new Frame { Margin = new Thickness(25, 15, 25, 15) };
        infoFrame.SetValue(BackgroundColorProperty, FindResource("Blue100"));
        infoFrame.SetBinding(IsVisibleProperty, new Binding("CurrentGroupedCelebrations", converter: (IValueConverter)FindResource("InverseIsEmptyListToBoolConverter")));

        var infoGrid = new Grid();
        infoGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        infoGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        infoGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(10, GridUnitType.Star) });
        infoGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(100, GridUnitType.Star) });

        var infoIcon = new SvgCachedImage
        {
            HeightRequest = 20,
            HorizontalOptions = LayoutOptions.Start,
            VerticalOptions = LayoutOptions.Center,
            WidthRequest = 20
        };
        Grid.SetRow(infoIcon, 0);
        Grid.SetColumn(infoIcon, 0);
        infoIcon.SetValue(CachedImage.SourceProperty, new FFImageLoading.Maui.ImageSourceConverter().ConvertFromInvariantString("line_info"));
        infoGrid.Children.Add(infoIcon);

        var birthdaysInfoLabel = new Label
        {
            Style = (Style)FindResource("Body_Regular"),
            Margin = new Thickness(1),
            Padding = new Thickness(1)
        };
        Grid.SetRow(birthdaysInfoLabel, 0);
        Grid.SetColumn(birthdaysInfoLabel, 1);
        Grid.SetRowSpan(birthdaysInfoLabel, 2);
        birthdaysInfoLabel.SetBinding(IsVisibleProperty, new Binding("IsBirthdaysTabSelected"));
        birthdaysInfoLabel.SetValue(Label.TextProperty, Translate("BirthdaysRangeInfoMessage"));
        infoGrid.Children.Add(birthdaysInfoLabel);

        var anniversariesInfoLabel = new Label
        {
            Style = (Style)FindResource("Body_Regular"),
            Margin = new Thickness(1),
            Padding = new Thickness(1)
        };
        Grid.SetRow(anniversariesInfoLabel, 0);
        Grid.SetColumn(anniversariesInfoLabel, 1);
        Grid.SetRowSpan(anniversariesInfoLabel, 2);
        anniversariesInfoLabel.SetBinding(IsVisibleProperty, new Binding("IsAnniversariesTabSelected"));
        anniversariesInfoLabel.SetValue(Label.TextProperty, Translate("AnniversariesRangeInfoMessage"));
        infoGrid.Children.Add(anniversariesInfoLabel);

        infoFrame.Content = infoGrid;
        contentLayout.Children.Add(infoFrame);

        // Celebrations list
        cvBirthday = new ListView
        {
            AutomationId = "cvBirthday",
            IsGroupingEnabled = true,
            SelectionMode = ListViewSelectionMode.None,
            HasUnevenRows = true,
            VerticalScrollBarVisibility = ScrollBarVisibility.Never,
            VerticalOptions = LayoutOptions.FillAndExpand,
            HorizontalOptions = LayoutOptions.Fill
        };
        AutomationProperties.SetIsInAccessibleTree(cvBirthday, false);
        cvBirthday.SetValue(BackgroundColorProperty, FindResource("White"));
        cvBirthday.SetBinding(ListView.ItemsSourceProperty, new Binding("CurrentGroupedCelebrations"));
        cvBirthday.Scrolled += cvBirthday_Scrolled;
        cvBirthday.GroupHeaderTemplate = new DataTemplate(new GroupHeaderTemplateLoader { root = this }.LoadDataTemplate);
        cvBirthday.ItemTemplate = new DataTemplate(new ItemTemplateLoader { root = this }.LoadDataTemplate);
        contentLayout.Children.Add(cvBirthday);

        rootLayout.Children.Add(contentLayout);
        Content = rootLayout;
    }

    private static object Translate(string key)
    {
        // Calls the translate markup extension directly, with no service provider, to get
        // localized text outside XAML.
        return ((IMarkupExtension)new TranslateResourceExtension { Text = key }).ProvideValue(null);
    }

    private static object FindResource(string key)
    {
        // The key must exist in the application resources, or the lookup throws.
        return Application.Current.Resources[key];
    }
    #endregion Layout
}
