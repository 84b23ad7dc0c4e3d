/*
 * Backs the shift-trade screen. OnNavigatedTo builds a request window from the current shift, or
 * from filters handed back by the filters page, and GetTradeShifts turns the returned trade shifts
 * into display models. The user moves those shifts between the AvailableShifts and SelectedShifts
 * collections, and NextStep passes the selection to the send-request page. Each command that moves
 * shifts recomputes the IsThere flags, so empty-state bindings follow the counts.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using DralaVan.Modules.Schedule.Helpers;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Threading.Tasks;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Managers;
using DralaVan.Shared.ViewModels;
using DralaVan.Modules.Schedule.Models;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Models.Schedule;
using DralaVan.Shared.Models.TimeOff;
using DralaVan.Shared.PlatformInterfaces;
using IActivityIndicator = DralaVan.Shared.PlatformInterfaces.IActivityIndicator;

namespace DralaVan.Modules.Schedule.ViewModels
{
    [QueryProperty(nameof(TradeFilters), "TradeFilters")]
    public partial class ShiftTradeViewModel : ViewModelBase
    {
        /// <summary>
        /// The filters ShiftTradeFiltersView hands back; they replace the default window and
        /// position.
        /// </summary>
        [ObservableProperty]
        ShiftTradeRequestModel _tradeFilters;

        readonly ILogger _logger;
        readonly IActivityIndicator _activityIndicator;
        readonly IAlertsHelper _alertsHelper;

        /// <summary>
        /// Fixed culture, so the request's StartAt and EndAt strings have the same form whatever
        /// the device culture is.
        /// </summary>
        readonly CultureInfo _culture = new CultureInfo("en-US");

        [ObservableProperty]
        NextShiftDetails _myShift;

        [ObservableProperty]
        RefreshObject _refreshObj;

        /// <summary>
        /// The getter derives the angle only from ShouldShowSelectedShifts, so the value stored by
        /// the setter is never read back. The setter only lets callers raise a change notification
        /// through SetProperty.
        /// </summary>
        int _chevronRotationSelected;
        public int ChevronRotationSelected
        {
            get => ShouldShowSelectedShifts ? 0 : 270; // When var is true, rotate chevron to 0 degrees and when false, rotate chevron to 270 degrees. That way it looks like if it's pointing up or down.
            set => SetProperty(ref _chevronRotationSelected, value);
        }

        /// <summary>
        /// Same scheme as ChevronRotationSelected, driven by ShouldShowAvailableShifts.
        /// </summary>
        int _chevronRotationAvailable;
        public int ChevronRotationAvailable
        {
            get => ShouldShowAvailableShifts ? 0 : 270; // When var is true, rotate chevron to 0 degrees and when false, rotate chevron to 270 degrees. That way it looks like if it's pointing up or down.
            set => SetProperty(ref _chevronRotationAvailable, value);
        }

        [ObservableProperty]
        bool _isLoading = true;

        [ObservableProperty]
        bool _shouldShowSelectedShifts;

        [ObservableProperty]
        bool _isThereSelectedShifts;

        [ObservableProperty]
        bool _shouldShowAvailableShifts;

        [ObservableProperty]
        bool _isThereAvailableShifts;

        [ObservableProperty]
        List<ShiftTradeResponseModel> _shiftsForTrade;

        [ObservableProperty] 
        ObservableCollection<UserCalendarEventModel> _availableShifts;

        [ObservableProperty]
        ObservableCollection<UserCalendarEventModel> _selectedShifts;

        [ObservableProperty] 
        List<LaborCategoryModel> _laborCategoriesList;

        public ShiftTradeViewModel(
            ILogger logger, 
            IActivityIndicator activityIndicator,
            IAlertsHelper alertsHelper)
        {
            _logger = logger;
            _activityIndicator = activityIndicator;
            _alertsHelper = alertsHelper;
            // Starts with the no-records text visible and no refresh running, until a load
            // replaces the lists.
            RefreshObj = new RefreshObject
            {
                DataRefresh = false,
                IsNoRecordsTextVisible = true
            };
            _logger.TrackEvent("Trade request screen loaded");
        }

        [RelayCommand]
        async Task NavigateToShiftTradeFilters()
            => await Shell.Current.GoToAsync("ShiftTradeFiltersView");

        /// <summary>
        /// async void, because it is called as a page event with nothing to await. Every failure is
        /// therefore caught and logged here, and the finally block clears IsLoading even on the
        /// early session-expired return.
        /// </summary>
        public async void OnNavigatedTo()
        {
            try
            {
                if (await ScheduleManager.IsSessionExpired())
                {
                    return;
                }

                IsLoading = true;
                
                // MyShift supplies the default position and the shift id for the request. If
                // ShiftDetails is null, the next statement throws and the error is only logged.
                MyShift = ScheduleManager.GetAppUtil().ShiftDetails;

                // Default window runs from this moment to midnight 14 days ahead. For example, at
                // 15:30 it is 15:30 today through 00:00 of the day two weeks later.
                var reqModel = new ShiftTradeRequestModel
                {
                    StartAt = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss", _culture),
                    EndAt = DateTime.Today.AddDays(14).ToString("yyyy-MM-ddTHH:mm:ss", _culture),
                    SelectedPositionId = MyShift.PositionId,
                    ShiftId = MyShift.Id,
                };
                // Filters replace the dates and employee outright. A null filter position keeps
                // the current shift's position, and ShiftId is never taken from the filters.
                if (TradeFilters != null)
                {
                    reqModel.StartAt = TradeFilters.StartAt;
                    reqModel.EndAt = TradeFilters.EndAt;
                    reqModel.SelectedPositionId = TradeFilters.SelectedPositionId ?? reqModel.SelectedPositionId;
                    reqModel.EmployeeIdForTrade = TradeFilters.EmployeeIdForTrade;
                }

                // Both sections open expanded on every navigation.
                ShouldShowSelectedShifts = true;
                ShouldShowAvailableShifts = true;
                ChevronRotationSelected = ShouldShowSelectedShifts ? 270 : 0;
                ChevronRotationAvailable = ShouldShowAvailableShifts ? 270 : 0;
                // The selection is reset before loading, so on this path GetTradeShifts starts
                // with an empty SelectedShifts.
                SelectedShifts = new();

                // Labor categories are fetched up front only when job costing is on. Otherwise
                // GetTradeShifts may fetch them lazily.
                if (ScheduleManager.HasJobCosting())
                {
                    LaborCategoriesList = await ScheduleManager.GetLaborCosting<LaborCategoryModel>();
                }
                
                await GetTradeShifts(reqModel);
            }
            catch (Exception exception)
            {
                _logger.ReportException(exception);
            }
            finally
            {
                IsLoading = false;
            }
        }

        /// <summary>
        /// Errors here are handled locally with an alert and are not rethrown, so OnNavigatedTo's
        /// catch never sees them.
        /// </summary>
        async Task GetTradeShifts(ShiftTradeRequestModel reqModel)
        {
            try
            {
                IsLoading = true;

                List<ShiftTradeResponseModel> result = await ScheduleManager.GetTalvivanService()
                    .GetTradeShifts<ShiftTradeResponseModel>(reqModel.StartAt, 
                        reqModel.EndAt, 
                        reqModel.SelectedPositionId, 
                        reqModel.ShiftId, 
                        reqModel.EmployeeIdForTrade);
                ObservableCollection<UserCalendarEventModel> availableShiftsList = new();

                foreach (var shift in result)
                {
                    // Only the Hours and Minutes parts are used, so any whole days in the span are
                    // dropped. A 8:30 span gives "8h30min", and a 9:00 span gives "9h".
                    TimeSpan ts = shift.EndAt - shift.StartAt;
                    string shiftDurationRounded = ts.Minutes != 0 ? $"{ts.Hours}h{ts.Minutes}min" : $"{ts.Hours}h";
                    
                    List<LaborCode> laborCodes = new List<LaborCode>();
                    
                    // Fetched inside the loop, so it is tried at most once per shift. If the fetch
                    // keeps returning null, it is retried for each remaining shift.
                    if (LaborCategoriesList == null)
                    {
                        LaborCategoriesList = await ScheduleManager.GetLaborCosting<LaborCategoryModel>();
                    }
                    
                    // Labor codes are mapped only when both the shift and the lookup list have
                    // entries. Otherwise the shift keeps an empty list.
                    if (shift.LaborCategories != null && shift.LaborCategories.Any() &&
                        LaborCategoriesList != null && LaborCategoriesList.Any())
                    {
                        laborCodes = ScheduleHelper.SetLaborCodes(shift.LaborCategories, LaborCategoriesList);
                    }

                    // ShiftDuration uses a 12-hour clock, giving, for example, "09:00 AM - 05:30
                    // PM • 8h30min". TotalWorkHours keeps only whole hours, so 7h45 gives 7.
                    UserCalendarEventModel shiftTrade = new UserCalendarEventModel
                    {
                        CalendarDate = shift.StartAt.Date,
                        StartTime = shift.StartAt,
                        EndTime = shift.EndAt,
                        Title = shift.Title,
                        LocationName = shift.LocationName,
                        PositionName = shift.PositionName,
                        DepartmentName = shift.DepartmentName,
                        PositionColor = shift.PositionColor,
                        Color = Color.FromArgb(shift.Color),
                        ShiftDuration = $"{shift.StartAt:hh:mm tt} - {shift.EndAt:hh:mm tt} • {shiftDurationRounded}",
                        TotalWorkHours = ts.Hours,
                        ShiftId = shift.ShiftId,
                        EmployeeName = shift.EmployeeName,
                        IsRepeated = shift.IsRepeated,
                        RepeatedShiftDate = shift.RepeatedShiftDate,
                        RepeatedShiftId = shift.RepeatedShiftId,
                        LaborCodes = laborCodes,
                        WorkLocationName = shift.WorkLocationName,
                    };
                    availableShiftsList.Add(shiftTrade);
                }

                // Provisional value, recomputed below once selected shifts are split out.
                IsThereAvailableShifts = availableShiftsList.Count > 0;

                // When user refresh and a shift is already in the selected shift list, we should compare with the current available shift list and then, put that already selected shifts in the Selected list again. 
                IEnumerable<Guid> intersectSelectedAndAvailableShiftIds = SelectedShifts.Select(x => x.ShiftId).Intersect(availableShiftsList.Select(x => x.ShiftId)).ToList();
                var selectedShiftsList = SelectedShifts.Where(x => intersectSelectedAndAvailableShiftIds.Contains(x.ShiftId)).ToList(); 
                ObservableCollection<UserCalendarEventModel> shifts = new();
                foreach (var selectedShift in selectedShiftsList)
                {
                    shifts.Add(selectedShift);
                }
                // New collection instances are assigned so the generated property setters raise
                // change notifications for the bound lists.
                SelectedShifts = shifts;

                // Available shifts leave out any shift id that is already selected, so no shift
                // appears in both lists.
                var availableShiftsListToRemove = availableShiftsList.Where(x => !intersectSelectedAndAvailableShiftIds.Contains(x.ShiftId)).ToList();
                shifts = new();
                foreach (var availableShiftToRemove in availableShiftsListToRemove)
                {
                    shifts.Add(availableShiftToRemove);
                }
                AvailableShifts = shifts;

                IsThereSelectedShifts = SelectedShifts.Count > 0;
                IsThereAvailableShifts = AvailableShifts.Count > 0;
                IsLoading = false;
            }
            catch (Exception)
            {
                // Clears both the loading flag and the platform activity indicator before showing
                // the localized generic error.
                IsLoading = false;
                _activityIndicator?.HideActivityIndicator();
                await _alertsHelper.DisplayAlertAsyncWithResourceKeys("Error", "UnknownError", "AlertOk");
            }
        }

        /// <summary>
        /// Moves the tapped shift from AvailableShifts to SelectedShifts. If the shift was not in
        /// AvailableShifts, it is still added to the selection.
        /// </summary>
        [RelayCommand]
        void ShiftSelected(UserCalendarEventModel shift)
        {
            AvailableShifts.Remove(shift);
            SelectedShifts.Add(shift);
            IsThereSelectedShifts = SelectedShifts.Count > 0;
            IsThereAvailableShifts = AvailableShifts.Count > 0;
        }

        /// <summary>
        /// Reverse of ShiftSelected, returning the shift to AvailableShifts.
        /// </summary>
        [RelayCommand]
        void ShiftUnSelected(UserCalendarEventModel shift)
        {
            AvailableShifts.Add(shift);
            SelectedShifts.Remove(shift);
            IsThereSelectedShifts = SelectedShifts.Count > 0;
            IsThereAvailableShifts = AvailableShifts.Count > 0;
        }

        /// <summary>
        /// Safe to iterate while adding, because the loop reads SelectedShifts and writes
        /// AvailableShifts. The selection is cleared only afterwards.
        /// </summary>
        [RelayCommand]
        void RemoveAll()
        {
            foreach (var shift in SelectedShifts)
            {
                AvailableShifts.Add(shift);
            }
            SelectedShifts.Clear();
            IsThereSelectedShifts = SelectedShifts.Count > 0;
            IsThereAvailableShifts = AvailableShifts.Count > 0;
        }

        /// <summary>
        /// Mirror of RemoveAll: copies every available shift across first, then clears the source.
        /// </summary>
        [RelayCommand]
        void SelectAll()
        {
            foreach (var shift in AvailableShifts )
            {
                SelectedShifts.Add(shift);
            }
            AvailableShifts.Clear();
            IsThereSelectedShifts = SelectedShifts.Count > 0;
            IsThereAvailableShifts = AvailableShifts.Count > 0;
        }

        /// <summary>
        /// Toggles the selected section and stores the matching chevron angle, which raises the
        /// property change.
        /// </summary>
        [RelayCommand]
        void ExpandSelectedShifts()
        {
            ShouldShowSelectedShifts = !ShouldShowSelectedShifts;
            ChevronRotationSelected = ShouldShowSelectedShifts ? 270 : 0;
        }

        /// <summary>
        /// Same toggle for the available section.
        /// </summary>
        [RelayCommand]
        void ExpandAvailableShifts()
        {
            ShouldShowAvailableShifts = !ShouldShowAvailableShifts;
            ChevronRotationAvailable = ShouldShowAvailableShifts ? 270 : 0;
        }

        /// <summary>
        /// Hands the live SelectedShifts collection to the send-request page under the key
        /// "SelectedShifts". With an empty selection, it shows a localized notice instead of
        /// navigating.
        /// </summary>
        [RelayCommand]
        private async Task NextStep()
        {
            if(SelectedShifts.Count > 0)
            {
                var itemsToNavigate = new Dictionary<string, object>
                {
                    {nameof(SelectedShifts), SelectedShifts}
                };

                await Shell.Current.GoToAsync("ShiftTradeSendRequestView", itemsToNavigate);
            }
            else
            {
                await _alertsHelper.DisplayAlertAsync(
                    Modules.Schedule.Helpers.TextHelper.GetText("TradeShift"), Modules.Schedule.Helpers.TextHelper.GetText("NoAvailableShiftSelected"), Modules.Schedule.Helpers.TextHelper.GetText("Ok"));
            }
        }
    }
}
