/*
 * Drives a weekly availability screen: it fetches the signed-in employee's availabilities for a
 * window around the selected date, reduces each repeating series to one entry, and exposes the
 * selected week's entries as a paged list plus calendar markers. Page appearance, date changes and
 * refresh all go through ClearAndLoadAvailabilities, then LoadAvailabilities, GetAvalibilities and
 * finally AdjustAvailabilities. AdjustAvailabilities fills SortedAvailabilities and the first
 * pages of AvailabilitiesAdjusted, and PopulateAvailabilityListItems appends one further page per
 * call. Both share the PAGE_NUMBER_Avalibilities counter. The CanNavigate flag blocks a second
 * navigation while one is still awaiting.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Controls;
using DralaVan.Modules.Schedule.Controls;
using DralaVan.Modules.Schedule.Helpers;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Managers;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using DralaVan.Shared.Models.Schedule;
using DralaVan.Shared.ViewModels;

namespace DralaVan.Modules.Schedule.ViewModels
{
    public partial class AvailabilityViewModel : ViewModelBase
    {
        /// <summary>
        /// Availabilities Count
        /// </summary>
        public int AvailabilitiesCount;

        /// <summary>
        /// Logger
        /// </summary>
        private readonly ILogger _logger;

        /// <summary>
        /// Sorted availabilities list
        /// </summary>
        [ObservableProperty]
        public List<AvailabilityModel> _sortedAvailabilities;

        /// <summary>
        /// Availabilties adjusted
        /// </summary>
        [ObservableProperty]
        public ObservableCollection<AvailabilityModel> _availabilitiesAdjusted;

        /// <summary>
        /// Indicates if page is loaded due to back navigation 
        /// </summary>
        [ObservableProperty]
        public bool _isBackNavigation;

        /// <summary>
        /// Indicates if availability need to be refreshed after changes are made
        /// </summary>
        [ObservableProperty]
        public bool _refreshAvailabilities;

        /// <summary>
        /// Selected date
        /// </summary>
        private DateTime _selectedDate;

        /// <summary>
        /// Gets or sets selected date
        /// </summary>
        public DateTime SelectedDate
        {
            get => _selectedDate;
            set
            {
                // The backing field is stored and change-notified first, so even DateTime.MinValue
                // is kept; only the shared calendar date and the footer are skipped for it.
                SetProperty(ref _selectedDate, value);
                if (value == DateTime.MinValue)
                {
                    return;
                }
                StaticDataHelper.Instance.CalendarSelectedDate = value;
                // The footer joins the week's start day and end day with month, e.g. a week from
                // the 12th to the 18th of May gives "12 - 18 May"; the week bounds come from
                // ScheduleManager.GetWeekStartEnd.
                SelectedDateFooter = string.Join(" - ", Convert.ToDateTime(ScheduleManager.GetWeekStartEnd(SelectedDate)[0]).ToString("dd", _culture), Convert.ToDateTime(ScheduleManager.GetWeekStartEnd(SelectedDate)[1]).ToString("dd MMM", _culture));
            }
        }

        /// <summary>
        /// Field initialisers run before the constructor body, so this culture is already set when
        /// the constructor assigns SelectedDate. If no default UI culture is set it is null, and
        /// DateTime.ToString then formats with the current culture.
        /// </summary>
        private readonly System.Globalization.CultureInfo _culture = System.Globalization.CultureInfo.DefaultThreadCurrentUICulture;

        /// <summary>
        /// Selected date for navigator
        /// </summary>
        [ObservableProperty]
        public string _selectedDateFooter;

        /// <summary>
        /// AdjustAvailabilities shows the first PAGE_SIZE times PAGE_NUMBER_Avalibilities sorted
        /// items, and PopulateAvailabilityListItems appends the next PAGE_SIZE and advances the
        /// page number; reloading resets the page number to 1.
        /// </summary>
        public int PAGE_SIZE = 50;
        public int PAGE_NUMBER_Avalibilities = 1;

        /// <summary>
        /// List of availabilties
        /// </summary>
        [ObservableProperty]
        public List<AvailabilityModel> _availabilities;

        /// <summary>
        /// Indicates if new availabilities items are loading
        /// </summary>
        [ObservableProperty]
        public bool _isLoading;

        /// <summary>
        /// The refresh object
        /// </summary>
        [ObservableProperty]
        public RefreshObject _refreshObj;

        /// <summary>
        /// Indicates if list is refreshing
        /// </summary>
        [ObservableProperty]
        public bool _isRefreshing;

        /// <summary>
        /// Indicates if schedule variant has data
        /// </summary>
        [ObservableProperty]
        public bool _hasData;

        /// <summary>
        /// Indicates if user is able to navigate to other screens
        /// </summary>
        [ObservableProperty]
        public bool _canNavigate = true;

        /// <summary>
        /// Holds one CalendarEvent per loaded availability for the calendar control; AddApointments
        /// replaces the whole collection rather than editing it.
        /// </summary>
        [ObservableProperty]
        public ObservableCollection<CalendarEvent> _appointments = new();

        /// <summary>
        /// Default constructor 
        /// </summary>
        /// <param name="logger"></param>
        public AvailabilityViewModel(ILogger logger) 
        {
            _logger = logger;
            RefreshObj = new RefreshObject { DataRefresh = false, IsNoRecordsTextVisible = true };
            // Assigning through the property rather than the field also sets the shared calendar
            // date and the week footer.
            SelectedDate = DateTime.Now;
            _logger.TrackEvent("Availability screen loaded");
        }

        /// <summary>
        /// Add or Edit availability
        /// </summary>
        [RelayCommand]
        public async Task AddOrEditAvailability()
        {
            // A second tap while the first GoToAsync is still awaiting returns here instead of
            // pushing another page.
            if (!CanNavigate)
            {
                return;
            }

            CanNavigate = false;

            // An empty AvailabilityModel goes to the same route and under the same key that
            // NavigateToAvailabilityDetails uses with an existing model.
            var navParam = new Dictionary<string, object>
            {
                { "availabilityModel", new AvailabilityModel() }
            };

            await Shell.Current.GoToAsync("AddOrEditAvailabilityView", navParam);

            CanNavigate = true;
        }

        /// <summary>
        /// Runs a full reload every time the page is shown, so edits made on the add or edit page
        /// appear after returning.
        /// </summary>
        public async void OnNavigatedTo()
        {
            await ClearAndLoadAvailabilities();
        }

        /// <summary>
        /// Clear and load availabilities
        /// </summary>
        /// <returns></returns>
        private async Task ClearAndLoadAvailabilities()
        {
            // With an expired session nothing is cleared, so the previously loaded list stays on
            // screen.
            if (await ScheduleManager.IsSessionExpired())
            {
                return;
            }

            Availabilities?.Clear();
            Appointments = new();
            AvailabilitiesAdjusted?.Clear();
            // Resetting the page counter makes the next AdjustAvailabilities show only the first
            // page again.
            PAGE_NUMBER_Avalibilities = 1;

            await LoadAvailabilities();
        }

        [RelayCommand]
        private async Task SelectedDateChanged()
        {
            await ClearAndLoadAvailabilities();
        }

        [RelayCommand]
        public async Task RefreshAvailabilityList()
        {
            await ClearAndLoadAvailabilities();
        }

        /// <summary>
        /// Rebuilds the week view from Availabilities without fetching; it is also called from
        /// AvailibilityLoader.OnNext.
        /// </summary>
        public void AdjustAvailabilities()
        {

            DateTime weekStart;
            DateTime weekEnd;

            try
            {
                weekStart = ScheduleManager.GetWeekStartEnd(SelectedDate)[0];
                weekEnd = ScheduleManager.GetWeekStartEnd(SelectedDate)[1];

                List<AvailabilityModel> availabilities = new List<AvailabilityModel>();
                if (Availabilities != null && Availabilities.Count > 0)
                {
                    // This filter compares full date-times, so an entry starting after weekEnd's
                    // time of day on the last day is left out. HasData below compares dates only.
                    availabilities = Availabilities
                    .Where(evt => evt.StartAt >= weekStart && evt.StartAt <= weekEnd)
                    .ToList();

                    var sortedList = new List<AvailabilityModel>();

                    // Sorting is by calendar date only, and OrderBy is stable, so entries on the
                    // same day keep the order they have in Availabilities.
                    sortedList.AddRange(availabilities.OrderBy(si => si.StartAt.Date));

                    // Calendar markers are built from every loaded availability, not only those in
                    // the selected week.
                    AddApointments(Availabilities);
                    SortedAvailabilities = sortedList;
                    AvailabilitiesCount = SortedAvailabilities.Count;

                    // The visible list is rebuilt only when its size differs from the number the
                    // current page count allows. For example, with page 1 and exactly 50 items
                    // already shown, the existing collection is kept.
                    if (AvailabilitiesAdjusted == null || AvailabilitiesAdjusted.Count != PAGE_SIZE * PAGE_NUMBER_Avalibilities)
                    {
                        // The collection is replaced on the UI thread through the dispatcher, so
                        // this can run after an await on another thread.
                        Application.Current.Dispatcher.Dispatch(() =>
                        {
                            AvailabilitiesAdjusted = new ObservableCollection<AvailabilityModel>(sortedList.Take(PAGE_SIZE * PAGE_NUMBER_Avalibilities).ToList());
                        });
                    }

                    HasData = Availabilities?.Where(x=>x.StartAt.Date >= weekStart.Date && x.StartAt.Date <= weekEnd.Date) is { } filtered && filtered.Count() > 0;
                }
                // When Availabilities is null or empty, SortedAvailabilities, the visible list and
                // HasData keep their previous values; only IsLoading is cleared.
                IsLoading = false;
            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
                IsLoading = false;
            }
        }

        /// <summary>
        /// Load all availabilties
        /// </summary>
        /// <returns></returns>
        private async Task LoadAvailabilities()
        {
            IsRefreshing = false;
            IsLoading = true;
            // A fresh empty list means that, when the scheduling check below fails,
            // AdjustAvailabilities is never reached and no entries are loaded.
            Availabilities = new List<AvailabilityModel>();

            try
            {
                if (ScheduleManager.HasZallariaScheduling())
                {
                    await GetAvalibilities();
                }

                IsLoading = false;
            }
            catch (Exception ex)
            {
                IsLoading = false;
                _logger.ReportException(ex);
            }
        }

        private async Task GetAvalibilities()
        {
            try
            {
                AvailabilitiesAdjusted = new();
                PAGE_NUMBER_Avalibilities = 1;
                Availabilities?.Clear();
                // The fetch covers two months from the first of the selected month, or from the
                // start of the selected week when that is earlier. A date of 17
                // May requests 1 May 00:00 up to 1 July 00:00, so a week running into the next
                // month is still covered.
                DateTime weekStart = ScheduleManager.GetWeekStartEnd(SelectedDate)[0];
                DateTime weekEnd = ScheduleManager.GetWeekStartEnd(SelectedDate)[1];
                var startOfMonth = new DateTime(SelectedDate.Year, SelectedDate.Month, 1);
                if (weekStart.Date < startOfMonth)
                {
                    startOfMonth = weekStart.Date;
                }

                // Three requests run one after another: all availabilities in the two-month
                // window, the employee's custom availabilities in the same window, and the
                // employee's repeated availabilities with no date range. Dates use en-US
                // formatting so the query text does not depend on the device culture.
                var responseMessage = await ScheduleManager.GetTalvivanService().GetAvailabilities(startOfMonth.ToString("yyyy-MM-ddT00:00", new System.Globalization.CultureInfo("en-US")), startOfMonth.AddMonths(2).ToString("yyyy-MM-ddT00:00", new System.Globalization.CultureInfo("en-US")));

                var endTime = startOfMonth.AddMonths(2).ToString("yyyy-MM-ddT00:00", new System.Globalization.CultureInfo("en-US"));

                var responseMessageAvailabilities = await ScheduleManager.GetTalvivanService().GetCustomAvailabilities(ScheduleManager.GetUserSettings().EmployeeId.ToString(), startOfMonth.ToString("yyyy-MM-ddT00:00", new System.Globalization.CultureInfo("en-US")), endTime);

                var responseMessageRepeatedAvailabilities = await ScheduleManager.GetTalvivanService().GetRepeatedAvailabilities(ScheduleManager.GetUserSettings().EmployeeId.ToString());

                // Nothing is parsed unless all three responses succeed; otherwise Availabilities
                // stays empty and AdjustAvailabilities is not called.
                if (responseMessage.IsSuccessStatusCode && responseMessageAvailabilities.IsSuccessStatusCode && responseMessageRepeatedAvailabilities.IsSuccessStatusCode)
                {
                    var avalibilites = await ServiceHelper<IEnumerable<AvailabilityModel>>.ReadResponse(responseMessage);
                    var customAvailabilities = await ServiceHelper<List<AvailabilityModel>>.ReadResponse(responseMessageAvailabilities);

                    foreach (var customAvailibility in customAvailabilities)
                    {
                        // Marking every custom entry lets the per-series lookup below carry the
                        // flag onto the chosen occurrence.
                        customAvailibility.IsCustomAvailability = true;
                    }

                    var repeatedAvailabilities = await ServiceHelper<List<AvailabilityModel>>.ReadResponse(responseMessageRepeatedAvailabilities);

                    // Repeating custom entries are added to the repeated list, so the
                    // RepeatPatternId lookup also finds patterns that exist only as custom
                    // entries.
                    repeatedAvailabilities.AddRange(customAvailabilities.Where(x => x.IsRepeated));


                    if (avalibilites != null)
                    {
                        List<AvailabilityModel> myAvalibiltiesParsed = new List<AvailabilityModel>();

                        // Entries for other employees are dropped here, even though the first
                        // request returns them.
                        avalibilites = avalibilites
                                 .Where(x => x.EmployeeId == ScheduleManager.GetUserSettings().EmployeeId);

                        // Occurrences of one repeating availability share a
                        // RepeatedAvailabilityId, so each series collapses into one group, and
                        // entries without one are keyed by their own Id. Sorting by StartAt first
                        // makes each group's first item its earliest occurrence. The occurrence in
                        // the selected week is used when there is one, else the earliest.
                        var groupedAvailabilies = avalibilites
                            .OrderBy(x => x.StartAt)
                            .GroupBy(x => x.RepeatedAvailabilityId ?? x.Id)
                            .Select(x => x)
                            .ToList();

                        foreach (var availibilityGroup in groupedAvailabilies)
                        {
                            var myAvailibility = availibilityGroup.FirstOrDefault(x => x.StartAt >= weekStart && x.StartAt <= weekEnd) ?? availibilityGroup.FirstOrDefault();

                            // The flag is copied from the custom entry whose Id equals the series
                            // key; with no match, FirstOrDefault yields false.
                            myAvailibility.IsCustomAvailability = customAvailabilities.Where(x => x.Id == (myAvailibility.RepeatedAvailabilityId ?? myAvailibility.Id)).Select(x => x.IsCustomAvailability).FirstOrDefault();

                            // For a repeating custom series, the displayed start is taken from the
                            // custom record instead of from the chosen occurrence.
                            myAvailibility.StartAt = myAvailibility.IsRepeated && myAvailibility.IsCustomAvailability
                                ? customAvailabilities
                                    .Where(x => x.Id == (myAvailibility.RepeatedAvailabilityId ?? myAvailibility.Id))
                                    .Select(x => x.StartAt)
                                    .FirstOrDefault()
                                : myAvailibility.StartAt;

                            // The end is taken from the custom record's RepeatEndAt when set, else
                            // its EndAt. This can make EndAt fall on a later day than StartAt.
                            myAvailibility.EndAt = myAvailibility.IsRepeated && myAvailibility.IsCustomAvailability
                                                  ? customAvailabilities
                                                      .Where(x => x.Id == (myAvailibility.RepeatedAvailabilityId ?? myAvailibility.Id))
                                                      .Select(x => x.RepeatEndAt ?? x.EndAt)
                                                      .FirstOrDefault()
                                                  : myAvailibility.EndAt;

                            // With no matching repeated entry, RepeatPatternId gets its type's
                            // default value.
                            myAvailibility.RepeatPatternId = repeatedAvailabilities.Where(x => x.Id == (myAvailibility.RepeatedAvailabilityId ?? myAvailibility.Id)).Select(x => x.RepeatPatternId).FirstOrDefault();

                            myAvalibiltiesParsed.Add(myAvailibility);
                        }

                        foreach (var item in myAvalibiltiesParsed)
                        {
                            // Only the Hours and Minutes components are used, so whole days are
                            // not shown. For example, 09:00 to 17:30 gives "8h 30min", 09:00 to
                            // 17:00 gives "8h", and a span of 2 days 3 hours gives "3h".
                            var timeSpan = (item.EndAt - item.StartAt);
                            var duration = timeSpan.Minutes != 0 ? $"{timeSpan.Hours}h {timeSpan.Minutes}min" : $"{timeSpan.Hours}h";

                            var day = System.Globalization.CultureInfo.DefaultThreadCurrentUICulture.DateTimeFormat.GetDayName(item.StartAt.DayOfWeek).ToString();

                            // Custom entries keep the title from the service; all others become
                            // the localised "Every" followed by the start's weekday name in the UI
                            // culture.
                            item.Title = item.IsCustomAvailability ? item.Title : TextHelper.GetText("Every") + " " + day;
                            // "hh" is the 12-hour clock and "tt" the AM/PM designator of the
                            // current culture, giving for example "09:00 AM - 05:30 PM • 8h
                            // 30min".
                            item.ShiftDuration = $"{item.StartAt:hh:mm tt} - {item.EndAt:hh:mm tt} • {duration}";
                        }

                        // The whole list is replaced before AdjustAvailabilities filters it to the
                        // selected week and pages it.
                        Availabilities = myAvalibiltiesParsed;

                        AdjustAvailabilities();
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
            }
        }

        public void HandleError(Exception error)
        {
            // Used by AvailibilityLoader.OnError so observer errors reach the same logger as load
            // errors.
            _logger.ReportException(error);
        }

        /// <summary>
        /// Navigates to availibility details
        /// </summary>
        [RelayCommand]
        public async Task NavigateToAvailabilityDetails(AvailabilityModel availabilityModel)
        {
            if (!CanNavigate)
            {
                return;
            }

            CanNavigate = false;
           
            var navParam = new Dictionary<string, object>
            {
                { "availabilityModel", availabilityModel }
            };

            // The tapped model is passed to the add or edit page under the same key
            // AddOrEditAvailability uses for a new one.
            await Shell.Current.GoToAsync("AddOrEditAvailabilityView", navParam);

            CanNavigate = true;
        }

        /// <summary>
        /// Populates availability list
        /// </summary>
        public void PopulateAvailabilityListItems()
        {
            try
            {
                if (SortedAvailabilities == null)
                {
                    return;
                }

                // Worked case with 120 sorted items: on page 1 it reads 50 items from index 50 and
                // moves to page 2; on page 2 it reads the remaining 20 from index 100 and moves to
                // page 3.
                var startingIndex = PAGE_SIZE * PAGE_NUMBER_Avalibilities;
                var remainingDeviceItems = SortedAvailabilities.Count() - startingIndex;
                var downloadCount = remainingDeviceItems <= PAGE_SIZE ? remainingDeviceItems : PAGE_SIZE;
                // GetRange throws when the start or count falls outside the list; the catch logs
                // it, and the page counter is not advanced because it is incremented only after
                // this line.
                var deviceItemsToAdd = SortedAvailabilities.GetRange(startingIndex, downloadCount);

                PAGE_NUMBER_Avalibilities++;

                foreach (var item in deviceItemsToAdd)
                {
                    // Items are appended to the existing collection, so the bound list grows in
                    // place; the method relies on AvailabilitiesAdjusted having been created by a
                    // load.
                    AvailabilitiesAdjusted.Add(item);
                }
            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
            }
        }

        /// <summary>
        /// Observer that ignores the value it receives and reapplies the week filter and paging to
        /// the data already held by the view model; completion has no effect.
        /// </summary>
        public class AvailibilityLoader : IObserver<List<AvailabilityViewModel>>
        {
            private readonly AvailabilityViewModel _vm;

            public AvailibilityLoader(AvailabilityViewModel viewModel)
            {
                // Passing null throws immediately, so OnNext and OnError can always use the view
                // model.
                _vm = viewModel ?? throw new ArgumentNullException(nameof(viewModel));
            }

            public void OnNext(List<AvailabilityViewModel> value)
            {
                _vm.AdjustAvailabilities();
            }

            public void OnError(Exception error)
            {
                _vm.HandleError(error);
            }

            public void OnCompleted()
            {
            }
        }

        /// <summary>
        /// Only each availability's start date-time is copied into its calendar event. The new
        /// collection is assigned on the UI thread, as the Appointments binding requires.
        /// </summary>
        private void AddApointments(List<AvailabilityModel> userCalendarEvents)
        {
            List<CalendarEvent> appointments = new List<CalendarEvent>();

            foreach (var item in userCalendarEvents)
            {
                appointments.Add(
                    new CalendarEvent
                    {
                        EventDateTime = item.StartAt
                    });
            }

            Application.Current.Dispatcher.Dispatch(() =>
            {
                Appointments = new ObservableCollection<CalendarEvent>(appointments);
            });
        }
    }
}
