/*
 * Code-behind for a pay period time sheet page. It builds the list row template for time card days
 * in code and opens a day detail route through Shell navigation when a day is selected, using IDs
 * from a ManagerPayPeriodsViewModel binding context. It also reacts to toggle events by switching
 * which of three panels (period actions, period summary, manager time cards) and which toggle
 * buttons are shown. The panels' IsVisible values and the two toggles' states are the shared state
 * these handlers change.
 */
namespace DralaVan.Modules.TimeSheet.Views;

using Newtonsoft.Json;
using DralaVan.Modules.TimeSheet.Models;
using DralaVan.Modules.TimeSheet.ViewModels;
using DralaVan.Shared.Extensions;
using Shared;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class PayPeriodTimeSheet : ContentPage
{
    private readonly IBrowserHelper _browserHelper;
    private readonly ISvgHelper _smallSvgHelper;
    private readonly IMauiInitializeService _mauiInitializeService;
    private readonly ITimeSheetService _timeSheetService;
    private readonly DataCache _dataCache;

    private string _timeCardLink;
    private string _timeCardLinkPath;
    private string _timeCardLinkHeaderPath;

    private ImageSource? _periodSummaryIcon;
    private ImageSource? _dayDetailsIcon;

    public PayPeriodTimeSheet(IBrowserHelper browserHelper, ISvgHelper svgHelper, IMauiInitializeService mauiInitializeService, ITimeSheetService timeSheetService, DataCache dataCache)
    {
        InitializeComponent();
        // Assigning the template after InitializeComponent means it replaces any ItemTemplate the
        // markup gave this collection.
        PayPeriodTimeEntriesCollection.ItemTemplate = CreateTimeCardDayTemplate();
        _browserHelper = browserHelper;
        _smallSvgHelper = svgHelper;

        _mauiInitializeService = mauiInitializeService;
        _timeSheetService = timeSheetService;
        _dataCache = dataCache;
    }

    private static DataTemplate CreateTimeCardDayTemplate()
    {
        return new DataTemplate(() =>
        {
            // Each row shows, from left to right: a critical exception bar, the date, the weekday
            // and the day's total hours, spaced 8 units apart.
            var dayLayout = new HorizontalStackLayout { Spacing = 8 };
            dayLayout.SetBinding(BindingContextProperty, new Binding("."));
            dayLayout.SetBinding(SemanticProperties.DescriptionProperty, new Binding(nameof(TimeCardDay.DateFormatted)));

            var criticalExceptionIndicator = new BoxView { WidthRequest = 4 };
            // The 4-unit-wide bar appears only for days whose HasCriticalExceptions is true.
            criticalExceptionIndicator.SetBinding(IsVisibleProperty, new Binding(nameof(TimeCardDay.HasCriticalExceptions), BindingMode.TwoWay));

            var dateLabel = new Label();
            dateLabel.SetBinding(Label.TextProperty, new Binding(nameof(TimeCardDay.DateFormatted)));

            var dayOfWeekLabel = new Label();
            dayOfWeekLabel.SetBinding(Label.TextProperty, new Binding(nameof(TimeCardDay.DayOfWeekFormatted)));

            var dailyTotalLabel = new Label();
            // Binding AutomationId to the formatted date gives each row's total label a per-day
            // identifier.
            dailyTotalLabel.SetBinding(AutomationIdProperty, new Binding(nameof(TimeCardDay.DateFormatted)));
            // The dotted path reads TotalHoursFormatted from the day's DailyTotals object rather
            // than from the day itself.
            dailyTotalLabel.SetBinding(Label.TextProperty, new Binding($"{nameof(TimeCardDay.DailyTotals)}.{nameof(TimeCardDayTotals.TotalHoursFormatted)}"));

            dayLayout.Children.Add(criticalExceptionIndicator);
            dayLayout.Children.Add(dateLabel);
            dayLayout.Children.Add(dayOfWeekLabel);
            dayLayout.Children.Add(dailyTotalLabel);

            return dayLayout;
        });
    }

    /// <summary>
    /// When a caller passes only showTimeCards, period actions are hidden and the period summary
    /// stays shown.
    /// </summary>
    private async void ManagePanelVisibility(bool showTimeCards, bool showPeriodAction = false, bool showPeriodSummary = true)
    {
        PayPeriodActions.IsVisible = showPeriodAction;
        PeriodSummaryLayout.IsVisible = showPeriodSummary;
        ManagerTimeCards.IsVisible = showTimeCards;
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();

        if (BindingContext is not ManagerPayPeriodsViewModel vm)
        {
            return;
        }
    }

    private async void TimeEntry_FromSearch(object sender, EventArgs e)
    {
        await DisplayAlert(string.Empty, "Search from manager timesheet not implemented yet!", "OK");
    }

    private async void TimeEntry_Selected(object sender, SelectedItemChangedEventArgs args)
    {
        // The as cast yields null for a cleared selection or an item of another type, and both
        // cases leave the method here.
        var selected = args.SelectedItem as TimeCardDayFormatted;
        if (selected is null || _timeSheetService is null)
        {
            return;
        }

        var timeSheetLink = selected.TimeCardLink;
        var date = selected.Date;

        // These defaults are used when the binding context is not the manager view model.
        // Navigation then still happens, with empty IDs and strings and editing enabled.
        var payPeriodId = Guid.Empty;
        var employeeId = Guid.Empty;
        var clientId = Guid.Empty;
        var dateFormatted = string.Empty;
        var dayOfWeek = string.Empty;
        var dailyTotal = string.Empty;
        var isEditingEnabled = true;
        var isLoadingVisible = true;

        if (BindingContext is ManagerPayPeriodsViewModel vm)
        {
            payPeriodId = vm.PayPeriodId;
            employeeId = vm.PayPeriodSummary.Id;
            clientId = vm.PayPeriodSummary.ClientId;
            dateFormatted = selected.DateFormatted;
            dayOfWeek = selected.DayOfWeekFormatted;
            dailyTotal = selected.DailyTotalHoursFormatted;
            isEditingEnabled = (bool)vm.TimeCardActions.TimeCardStatus.HasEditing;
        }

        // Only the time card link and the daily total are URL-encoded. The date uses its default
        // string conversion.
        await Shell.Current.GoToAsync($"timesheetday?date={date}&eid={employeeId}&cid={clientId}&tcl={System.Net.WebUtility.UrlEncode(timeSheetLink)}&pid={payPeriodId}&df={dateFormatted}&dow={dayOfWeek}&edit={isEditingEnabled}&loaded={isLoadingVisible}&dt={System.Net.WebUtility.UrlEncode(dailyTotal)}");

        // Clearing the selection lets the same row be picked again. A null selection that reaches
        // this handler returns at the check above.
        EmployeeList.SelectedItem = null;
    }

    private void ShowTotalDetails(object sender, ToggleEventArgs toggle)
    {
    }

    private void ShowDailyInformation(object sender, ToggleEventArgs toggle)
    {
        // When both sides of the toggle are on, all three panels are hidden and the toggle buttons
        // are left as they are.
        if (toggle.Secondary && toggle.Primary)
        {
            ManagePanelVisibility(showTimeCards: false, showPeriodAction: false, showPeriodSummary: false);

            return;
        }

        // The arguments are passed as (Secondary, Primary), so inside both helpers the parameter
        // named primary holds toggle.Secondary. For example, Primary=true with Secondary=false
        // calls DaySummaryIcons(false, true), which shows the period summary toggle.
        DaySummaryIcons(toggle.Secondary, toggle.Primary);
        TimeCardIcons(toggle.Secondary, toggle.Primary);

        ManagePanelVisibility(showTimeCards: toggle.Secondary);

        // When Secondary is off, time cards were just hidden, so both toggles go back to their
        // initial state.
        if (toggle.Secondary is false)
        {
            TimeCardButtonToggle.ResetToggleState();
            PeriodSummaryButtonToggle.ResetToggleState();
        }
    }

    /// <summary>
    /// Acts only when secondary is true. It hides the period summary toggle if primary is also true
    /// and shows it otherwise.
    /// </summary>
    private void DaySummaryIcons(bool primary, bool secondary)
    {
        if (secondary)
        {
            if (primary)
            {
                PeriodSummaryButtonToggle.HideToggle();
            }
            else
            {
                PeriodSummaryButtonToggle.ShowToggle();
            }
        }
    }

    /// <summary>
    /// When secondary is false, the time card toggle is reset. When only secondary is true, the
    /// toggle is hidden.
    /// </summary>
    private void TimeCardIcons(bool primary, bool secondary)
    {
        if (secondary)
        {
            if (primary)
            {
                if (TimeCardButtonToggle.IsSkeleton is false)
                {
                    ManagerTimeCards.IsVisible = true;
                }

                // If ItemsSource is null, the ?. gives null, and is true fails. So the toggle
                // stays hidden unless at least one day is loaded.
                if (PayPeriodTimeEntriesCollection.ItemsSource?.Cast<TimeCardDay>().Any() is true)
                {
                    TimeCardButtonToggle.ShowToggle();
                }
            }
            else
            {
                TimeCardButtonToggle.HideToggle();
            }
        }
        else
        {
            TimeCardButtonToggle.ResetToggleState();
        }
    }
}
