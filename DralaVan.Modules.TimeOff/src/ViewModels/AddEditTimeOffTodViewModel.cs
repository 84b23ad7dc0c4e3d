/*
 * Backs a form for creating a time-off request. Initialize seeds one eight-hour day for today and
 * the first accrual balance. Property-change hooks keep the day labels and the projected
 * NewBalance in step as dates, hours and benefit change. BuildTimeOffDaysList rebuilds TimeOffDays
 * from the chosen date range. SubmitTimeOffRequest validates the request, spreads TotalHours
 * across TimeOffDays, posts it, then either navigates back with a refresh or shows the server's
 * error text.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using DralaVan.Modules.TimeOff.Helpers;
using DralaVan.Modules.TimeOff.Models;
using DralaVan.Modules.TimeOff.Services;
using DralaVan.Shared;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Messages;
using DralaVan.Shared.Models.TimeOff;
using DralaVan.Shared.PlatformInterfaces;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.Messaging;
using Humanizer;
using Microsoft.Maui.Controls;
using Newtonsoft.Json;
using IActivityIndicator = DralaVan.Shared.PlatformInterfaces.IActivityIndicator;

namespace DralaVan.Modules.TimeOff.ViewModels;

public partial class AddEditTimeOffTodViewModel : ViewModelBase
{
    private readonly IMobileAuthHcmClient _mobileAuthHcmClient;
    private readonly ITimeOff _timeOff;
    private readonly IAppUtil _appUtil;
    private readonly ILogger _logger;
    private readonly IActivityIndicator _activityIndicator;
    private readonly IAlertsHelper _alertsHelper;
    private readonly IToast _toastHelper;

    [ObservableProperty]
    private bool _isFromDateSelected;

    [ObservableProperty]
    private bool _isToDateSelected;

    [ObservableProperty]
    private string _fromDate;

    /// <summary>
    /// Before an end date is chosen, ToDate shows the one-day label instead of a date.
    /// </summary>
    [ObservableProperty]
    private string _toDate = TextHelper.GetText("OneDayOnly");

    [ObservableProperty]
    private bool _isMultiDay;

    [ObservableProperty]
    private bool _isNewRequest;

    [ObservableProperty]
    private bool _isValidRequest;

    [ObservableProperty]
    private bool _hasTimeOffDetailsData;

    [ObservableProperty]
    private string _employeeNote;

    [ObservableProperty]
    private string _fromDayText;

    [ObservableProperty]
    private string _toDayText;

    [ObservableProperty]
    private bool _isFromDateFocused;
    
    [ObservableProperty]
    private int _totalHours;
    
    [ObservableProperty]
    private double _availableBalance;
    
    [ObservableProperty]
    private double _newBalance;

    [ObservableProperty]
    private DateTime _fromDateValue;
    
    [ObservableProperty]
    private DateTime _toDateValue;

    [ObservableProperty] 
    public List<string> _benefits;

    [ObservableProperty]
    private string _selectedBenefit;

    [ObservableProperty]
    private List<TodTimeOffRequestDay> _timeOffDays;

    public AddEditTimeOffTodViewModel(IMobileAuthHcmClient mobileAuthHcmClient,
        IAppUtil appUtil,
        ILogger logger,
        IActivityIndicator activityIndicator,
        IAlertsHelper alertsHelper,
        IToast toastHelper)
    {
        this._mobileAuthHcmClient = mobileAuthHcmClient;
        // The time-off service comes from the HCM client rather than being injected directly.
        this._timeOff = this._mobileAuthHcmClient.CreateService<ITimeOff>();
        this._appUtil = appUtil;
        this._logger = logger;
        this._alertsHelper = alertsHelper;
        this._activityIndicator = activityIndicator;
        this._toastHelper = toastHelper;
    }

    /// <summary>
    /// The RelayCommand attribute generates SubmitTimeOffRequestCommand for the view to bind to.
    /// </summary>
    [RelayCommand]
    private async Task SubmitTimeOffRequest()
    {
        try
        {
            ValidateRequest();

            if (!IsValidRequest)
            {
                // A TotalHours of zero gets the no-hours message. Any other invalid case, such as
                // an empty day list or negative hours, gets the no-dates message.
                var err = TotalHours == 0
                    ? TextHelper.GetText("NoHoursInRequest")
                    : TextHelper.GetText("NoDatesInRequest");
                
                await _alertsHelper.DisplayAlertAsync(ResourceHelper.GetText("Error"), err,
                    ResourceHelper.GetText("AlertOk"));
                
                return;
            }

            // Once the indicator is shown, the success branch, the failure branch and both catch
            // blocks each hide it again.
            _activityIndicator.ShowActivityIndicator();
            var timeOffRequest = BuildTimeOffRequest();
            var response = await _timeOff.PostTodTimeOffRequest(timeOffRequest);
            
            if (response.IsSuccessStatusCode)
            {
                _activityIndicator.HideActivityIndicator();
                // Listeners registered for CalendarDataMessage reload their calendar data after a
                // successful submit.
                WeakReferenceMessenger.Default.Send(new CalendarDataMessage("RefreshCalendarData"));
                var backShellNavigationParams = new Dictionary<string, object>()
                {
                    {"RefreshPage", true }
                };
                _toastHelper.ShowToast(TextHelper.GetText("TORSubmittedToast"), true);
                // ".." pops one level in Shell navigation and passes RefreshPage=true to the page
                // being returned to.
                await Shell.Current.GoToAsync($"..", backShellNavigationParams);
            }
            else
            {
                _activityIndicator.HideActivityIndicator();
                // The failure body is handed over as raw text. Malformed JSON thrown inside
                // HandleError ends up in the general catch below.
                var httpContent = await response.Content.ReadAsStringAsync();
                await HandleError(httpContent);
            }
        }
        catch (AppNetworkError ex)
        {
            _logger.ReportException(ex);
            _activityIndicator?.HideActivityIndicator();
            await _alertsHelper.DisplayAlertAsyncWithResourceKeys("ConnectionFailed", "NoConnection", "AlertOk");
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
            _activityIndicator?.HideActivityIndicator();
            await _alertsHelper.DisplayAlertAsyncWithResourceKeys("Error", "UnknownError", "AlertOk");
        }
    }
    
    /// <summary>
    /// Init does nothing unless IsNewRequest is true, so this flag must be set first.
    /// </summary>
    public void Initialize()
    {
        IsNewRequest = true;
        Init();
    }
    
    private void Init()
    {
        if (IsNewRequest)
        {
            HasTimeOffDetailsData = true;
            IsFromDateSelected = true;
            IsFromDateFocused = true;
            // FromDateValue is assigned before FromDate because OnFromDateChanged reads
            // FromDateValue to pick the day label. In this order, today's date yields "Today".
            FromDateValue = ToDateValue = DateTime.Now;
            FromDate = DateTime.Now.ToString("MMM dd");
            ToDate = TextHelper.GetText("OneDayOnly");
            
            // Add a default day to request
            var day = new TodTimeOffRequestDay
            {
                Date = DateTime.Today.Date,
                IsPartial = false,
                Hours = 8
            };
            var daysList = new List<TodTimeOffRequestDay>() { day };
            TimeOffDays  = daysList;
            // Setting TotalHours fires TotalHoursChanged before AvailableBalance is loaded below,
            // so NewBalance is recomputed at the end of this block.
            TotalHours = 8;

            // Without accrual balances, Benefits and SelectedBenefit stay unset and both balances
            // keep their current values.
            if (_appUtil.TimeOffAccruals?.Balances != null && _appUtil.TimeOffAccruals.Balances.Length > 0)
            {
                Benefits = _appUtil.TimeOffAccruals.Balances.Select(x => x.BenefitCode).ToList();
                // Setting SelectedBenefit runs SelectedBenefitChanged only if the code actually
                // changes. The next two lines set the balances either way. With a balance of 40,
                // NewBalance becomes 40 - 8 = 32.
                SelectedBenefit = _appUtil.TimeOffAccruals.Balances[0].BenefitCode;
                AvailableBalance = (double)_appUtil.TimeOffAccruals.Balances[0].AvailableBalance;
                NewBalance = (double)(_appUtil.TimeOffAccruals.Balances[0].AvailableBalance - TimeOffDays[0].Hours);
            }
        }
    }

    /// <summary>
    /// Toggling the end date updates only labels and IsMultiDay. TimeOffDays changes only when
    /// BuildTimeOffDaysList is called.
    /// </summary>
    partial void OnIsToDateSelectedChanged(bool oldValue, bool newValue)
    {
        if (newValue)
        {
            ToDayText = ToDateValue.ToString("dddd");
            IsMultiDay = true;
            ToDate = ToDateValue.ToString("MMM dd");
            return;
        }

        ToDayText = string.Empty;
        ToDate = TextHelper.GetText("OneDayOnly");
        IsMultiDay = false;
    }

    partial void OnFromDateChanged(string oldValue, string newValue)
    {
        // The label comes from FromDateValue, not from the new string, so FromDateValue must
        // already hold the matching date.
        FromDayText = FromDateValue.Date == DateTime.Now.Date
            ? ResourceHelper.GetText("Today")
            : FromDateValue.ToString("dddd");
    }

    /// <summary>
    /// These generated hooks run only when the property value actually changes.
    /// </summary>
    partial void OnTotalHoursChanged(int value)
    {
        TotalHoursChanged(value);
    }

    partial void OnSelectedBenefitChanged(string value)
    {
        SelectedBenefitChanged(value);
    }
    
    private void SelectedBenefitChanged(string value)
    {
        if (_appUtil.TimeOffAccruals?.Balances != null && _appUtil.TimeOffAccruals.Balances.Length > 0)
        {
            var currentAccrual = _appUtil.TimeOffAccruals.Balances.FirstOrDefault(b => b.BenefitCode == value);
            AvailableBalance = (double)currentAccrual.AvailableBalance;
            // The balance is taken against TotalHours, matching the value TotalHoursChanged sets.
            // FirstOrDefault returns null for a code not in
            // Balances, and the next access then throws.
            NewBalance = (double)(currentAccrual.AvailableBalance - TotalHours);
        }
    }

    /// <summary>
    /// A negative result is kept as is. For example, AvailableBalance 4 and value 12 give
    /// NewBalance -8.
    /// </summary>
    private void TotalHoursChanged(int value)
    {
        NewBalance = AvailableBalance - value;
    }

    /// <summary>
    /// Adds one day per calendar date from FromDateValue to ToDateValue inclusive, comparing dates
    /// only. From Monday 15:00 to Wednesday gives three days, each keeping the 15:00 time. An end
    /// date earlier than the start date gives an empty list, which ValidateRequest then rejects.
    /// </summary>
    public void BuildTimeOffDaysList()
    {
        List<TodTimeOffRequestDay> days = new List<TodTimeOffRequestDay>();
        var dateToAdd = FromDateValue;
        
        // With no end date chosen, the range collapses to the single start day.
        if (!IsToDateSelected) ToDateValue = FromDateValue;
        
        while (dateToAdd.Date <= ToDateValue.Date)
        {
            var day = new TodTimeOffRequestDay
            {
                Date = dateToAdd, 
                StartTime = null,
                EndTime = null, 
                IsPartial = false, 
                Minutes = 0,
                Schedules = new(),
                HasScheduleOnDay = false
            };
            // Each day starts with default start and end times from DateTimeHelper, and a copy is
            // kept in the Default* properties.
            day.DefaultStartTimeSpan = day.StartTimeSpan = DateTimeHelper.GetTimeSpan(null, true);
            day.DefaultEndTimeSpan = day.EndTimeSpan = DateTimeHelper.GetTimeSpan(null, false);
            day.DefaultHours = day.Hours = 8;
            
            days.Add(day);
            dateToAdd = dateToAdd.AddDays(1);
        }
        
        // Clear empties the previous list for anything still holding it. Assigning the new
        // instance is what raises the TimeOffDays change notification.
        TimeOffDays.Clear();
        TimeOffDays = days;
        // TotalHours is not recalculated from the 8-hour days built above. Three days with
        // TotalHours 8 still project 8 hours, and BuildTimeOffRequest later spreads those 8 across
        // the three days.
        NewBalance = AvailableBalance - TotalHours;
    }
    
    private void ValidateRequest()
    {
        // The two checks run independently, and either one can clear the flag.
        IsValidRequest = true;
        
        if (TimeOffDays is null ||  !TimeOffDays.Any()) {
            IsValidRequest = false;
        }
        if (TotalHours <= 0) {
            IsValidRequest = false;
        }
    }
    
    private async Task HandleError(string errorMessage)
    {
        // The body's ExceptionMessage is itself a JSON string, so it is deserialized a second time
        // into TimeOffErrorMessage.
        var apiErrorResponse = JsonConvert.DeserializeObject<TimeOffApiErrorResponse>(errorMessage);
        var timeOffErrorMessage = JsonConvert.DeserializeObject<TimeOffErrorMessage>(apiErrorResponse.ExceptionMessage);
        
        if (timeOffErrorMessage is not null && timeOffErrorMessage.Source is not null && timeOffErrorMessage.Source.Count > 0)
        {
            // Only the value of the first entry enumerated from Source is shown. A null value
            // falls through to the generic alert.
            var firstSourceKVP = timeOffErrorMessage.Source.FirstOrDefault().Value;
            
            if (firstSourceKVP is not null) {
                await _alertsHelper.DisplayAlertAsync(ResourceHelper.GetText("Error"), firstSourceKVP, ResourceHelper.GetText("AlertOk"));
                return;
            }
        }
        
        await _alertsHelper.DisplayAlertAsyncWithResourceKeys("Error", "UnknownError", "AlertOk");
    }
    
    private NewTodTimeOffRequest BuildTimeOffRequest()
    {
        // EmployeeUid.Value throws when EmployeeUid has no value. SubmitTimeOffRequest catches
        // that and shows the unknown-error alert.
        var request = new NewTodTimeOffRequest() {
            BenefitCode = SelectedBenefit,
            ClientId = _appUtil.SelectedClient.ClientId,
            EmployeeId = _appUtil.SelectedClient.EmployeeUid.Value,
            Comment = EmployeeNote,
        };

        // Submit only gets here after ValidateRequest, so the list holds at least one day. The
        // per-day Hours are overwritten in place on the view model's own list.
        var cnt = TimeOffDays.Count;
        if (cnt > 1)
        {
            // Whole hours are split evenly and the remainder goes to the last day. For example, 20
            // hours over 3 days gives 6, 6 and 8.
            var hoursPerDay = TotalHours / cnt;
            var remainingHours = TotalHours % cnt;
            
            TimeOffDays.ForEach(d => d.Hours = hoursPerDay);
            if (remainingHours > 0)
            {
                TimeOffDays[TimeOffDays.Count - 1].Hours = hoursPerDay + remainingHours;
            }
        }
        else
        {
            TimeOffDays[TimeOffDays.Count-1].Hours = TotalHours;
        }
        
        // The request holds the same list instance as TimeOffDays, not a copy.
        request.Days = TimeOffDays;
        
        return request;
    }
}
