/*
 * Builds the schedule-management page in code: a header, a tab strip, a weekly calendar, and a
 * grid that shows a retry/loading panel while IsLoading is true, otherwise a pull-to-refresh area
 * whose two lists switch on SelectedTab.
 */
using DralaVan.Modules.Schedule.Controls;
using DralaVan.Modules.Schedule.Converters;
using DralaVan.Modules.Schedule.Extensions;
using DralaVan.Shared.Controls;

namespace DralaVan.Modules.Schedule.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class ManageScheduleView : ContentPage
{
    public ManageScheduleView()
    {
        InitializeComponent();
    }

    private void InitializeComponent()
    {
        var tabEnumToBoolConverter = new TabEnumToBoolConverter();
        Resources = new ResourceDictionary
        {
            { "TabEnumToBoolConverter", tabEnumToBoolConverter }
        };
        Shell.SetNavBarIsVisible(this, false);
        Shell.SetTabBarIsVisible(this, true);

        var rootLayout = new StackLayout { Spacing = 0 };

        var header = new ScheduleHeader { PageTitle = Translate("ManageSchedule") };
        header.SetValue(ScheduleHeader.HasLeftIconProperty, true);
        header.SetValue(ScheduleHeader.LeftIconSourceProperty, ImageSource.FromFile("chevron_left"));
        header.SetBinding(ScheduleHeader.LeftIconTappedProperty, "GoBackCommand");
        header.SetValue(ScheduleHeader.HasFirstRightIconProperty, true);
        header.SetValue(ScheduleHeader.FirstRightIconSourceProperty, ImageSource.FromFile("filter"));
        header.SetBinding(ScheduleHeader.FirstRightIconTappedProperty, "NavigateToFiltersPageCommand");
        header.SetValue(ScheduleHeader.HasSecondRightIconProperty, true);
        header.SetValue(ScheduleHeader.SecondRightIconSourceProperty, ImageSource.FromFile("add"));
        header.SetBinding(ScheduleHeader.SecondRightIconTappedProperty, "InvokeShiftActionSheetCommand");
        rootLayout.Children.Add(header);

        var tabView = new TabView();
        tabView.SetBinding(TabView.TabsProperty, "Tabs");
        tabView.SelectedColor = (Color)FindResource("Blue400");
        tabView.TextStyle = (Style)FindResource("Body_Regular");
        tabView.SetBinding(TabView.SelectedTabProperty, "SelectedTab");
        tabView.SetBinding(TabView.OnSelectedTabChangedProperty, "PageTabChangedCommand");
        rootLayout.Children.Add(tabView);

        var calendar = new ScheduleCalendar();
        calendar.SetValue(ScheduleCalendar.IsWeeklyViewShowedProperty, true);
        calendar.SetBinding(ScheduleCalendar.SelectedDateProperty, "SelectedDate");
        calendar.SetValue(ScheduleCalendar.AllowDaySelectionProperty, true);
        calendar.SetValue(ScheduleCalendar.SelectedColorProperty, Color.FromArgb("#055D94"));
        calendar.SetBinding(ScheduleCalendar.AppointmentsSourceProperty, "Appointments");
        calendar.SetValue(ScheduleCalendar.AppointmentColorProperty, Colors.Black);
        calendar.SetBinding(ScheduleCalendar.ScheduleHoursFooterProperty, "TotalNumberOfShifts");
        calendar.SetBinding(ScheduleCalendar.DateRangeFooterProperty, "SelectedDateFooter");
        calendar.SetBinding(ScheduleCalendar.SelectedDateChangedProperty, "SelectedDateChangedCommand");
        rootLayout.Children.Add(calendar);

        var contentGrid = new Grid { VerticalOptions = LayoutOptions.FillAndExpand };

        var loadingLayout = new StackLayout
        {
            Padding = new Thickness(0),
            Spacing = 0,
            VerticalOptions = LayoutOptions.FillAndExpand,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            BackgroundColor = (Color)FindResource("Gray100")
        };
        loadingLayout.SetBinding(VisualElement.IsVisibleProperty, "IsLoading");

        var retryLoadingView = new RetryLoadingView
        {
            AutomationId = "RefreshObj",
            ErrorText = Translate("ErrorLoadingSchedule"),
            LoadingText = Translate("LoadingSchedule")
        };
        retryLoadingView.SetBinding(RetryLoadingView.RefreshObjectProperty, "RefreshObj");
        loadingLayout.Children.Add(retryLoadingView);
        contentGrid.Children.Add(loadingLayout);

        var refreshView = new RefreshView();
        refreshView.SetBinding(RefreshView.IsRefreshingProperty, "IsRefreshing", BindingMode.TwoWay);
        refreshView.SetBinding(RefreshView.CommandProperty, "RefreshPageCommand");

        var listsLayout = new StackLayout
        {
            HorizontalOptions = LayoutOptions.FillAndExpand,
            VerticalOptions = LayoutOptions.FillAndExpand
        };
        listsLayout.SetBinding(VisualElement.IsVisibleProperty,
            new Binding("IsLoading", converter: (IValueConverter)FindResource("InverseBoolConverter")));

        var shiftsList = new CollectionView
        {
            SelectionMode = SelectionMode.None,
            VerticalOptions = LayoutOptions.FillAndExpand,
            RemainingItemsThreshold = 0,
            BackgroundColor = Color.FromArgb("#E5E5E5"),
            ItemTemplate = new DataTemplate(LoadManageScheduleEventTemplate)
        };
        shiftsList.SetBinding(ItemsView.ItemsSourceProperty, "ManageScheduleEvents");
        shiftsList.SetBinding(VisualElement.IsVisibleProperty,
            new Binding("SelectedTab", converter: tabEnumToBoolConverter, converterParameter: "0"));
        shiftsList.RemainingItemsThresholdReached += ScrollManageScheduleShiftsList;
        listsLayout.Children.Add(shiftsList);

        var openShiftsList = new CollectionView
        {
            SelectionMode = SelectionMode.None,
            VerticalOptions = LayoutOptions.FillAndExpand,
            RemainingItemsThreshold = 0,
            BackgroundColor = Color.FromArgb("#E5E5E5"),
            ItemTemplate = new DataTemplate(LoadOpenShiftTemplate)
        };
        openShiftsList.SetBinding(ItemsView.ItemsSourceProperty, "OpenShifts");
        openShiftsList.SetBinding(VisualElement.IsVisibleProperty,
            new Binding("SelectedTab", converter: tabEnumToBoolConverter, converterParameter: "1"));
        openShiftsList.RemainingItemsThresholdReached += ScrollManageScheduleOpenShiftsList;
        listsLayout.Children.Add(openShiftsList);

        refreshView.Content = listsLayout;
        contentGrid.Children.Add(refreshView);
        rootLayout.Children.Add(contentGrid);

        Content = rootLayout;
    }

    private static string Translate(string key)
    {
        return (string)new TranslateResourceExtension { Text = key }.ProvideValue(null);
    }

    private object FindResource(string key)
    {
        if (Resources.TryGetValue(key, out var value))
        {
            return value;
        }

        object appValue = null;
        // Falls back to application-wide resources and returns null when neither dictionary has
        // the key.
        Application.Current?.Resources.TryGetValue(key, out appValue);
        return appValue;
    }
}
