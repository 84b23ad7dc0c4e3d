using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using DralaVan.Modules.TimeOff.Helpers;
using DralaVan.Modules.TimeOff.Models;
using DralaVan.Modules.TimeOff.Services;
using DralaVan.Shared;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Interfaces;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Messages;
using DralaVan.Shared.Models.ManageEmployees;
using DralaVan.Shared.Models.TimeOff;
using DralaVan.Shared.PlatformInterfaces;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;
using Newtonsoft.Json;

namespace DralaVan.Modules.TimeOff.ViewModels;

/// <summary>
/// A new time off request (or an edit of one: RequestDetails/TimeOffRequestId given): dates, hours
/// per day, benefit, note; checked against the policy's rules before it is sent.
/// </summary>
[QueryProperty(nameof(RequestDetails), nameof(RequestDetails))]
[QueryProperty(nameof(TimeOffRequestId), nameof(TimeOffRequestId))]
[QueryProperty(nameof(EmployeeInfo), nameof(EmployeeInfo))]
public partial class RequestTimeOffViewModel : ViewModelBase
{
    private const decimal DefaultDayHours = 8;
    private const int MaxDaysInRequest = 31;

    private readonly ITimeOff _timeOff;
    private readonly ITimeOff _timeOffApim;
    private readonly IAppUtil _appUtil;
    private readonly ILogger _logger;
    private readonly IAlertsHelper _alertsHelper;
    private readonly IToast _toastHelper;
    private readonly IMapper<AccrualBalancesModel, TimeOffAccrualDetails> _accrualBalancesMapper;

    public bool _hasAccruals;
    public bool isHoursFocused;

    public event EventHandler RequestLoaded;
    public event EventHandler SingleDayRemaining;

    [ObservableProperty] private DateTime _fromDateValue;
    [ObservableProperty] private string _fromDate;
    [ObservableProperty] private DateTime _toDateValue;
    [ObservableProperty] private string _toDate = TextHelper.GetText("OneDayOnly");
    [ObservableProperty] private string _fromDayText;
    [ObservableProperty] private string _toDayText;
    [ObservableProperty] private bool _isMultiDay;
    [ObservableProperty] private bool _isToDateSelected;
    [ObservableProperty] private bool _isFromDateSelected;
    [ObservableProperty] private bool _isFromDateFocused;
    [ObservableProperty] private bool _isDayListDisplayed;
    [ObservableProperty] private bool _isNewRequest;
    [ObservableProperty] private bool _isExistingRequestLoaded;
    [ObservableProperty] private bool _isDefaultHours;
    [ObservableProperty] private double _totalHours;
    [ObservableProperty] private double _availableBalance;
    [ObservableProperty] private double _newBalance;
    [ObservableProperty] private DateTime _requestedDate;
    [ObservableProperty] private DateTime? _deletedDate;
    [ObservableProperty] private bool _bypassTimePickerRefresh;
    [ObservableProperty] private ObservableCollection<TimeOffRequestDay> _timeOffDays;
    [ObservableProperty] private bool _isSubmitButtonEnabled;
    [ObservableProperty] private TimeOffRequestDetails _requestDetails;
    [ObservableProperty] private string _timeOffRequestId;
    [ObservableProperty] private TimeOffAccrualModel _accruals;
    [ObservableProperty] private EmployeeInfo _employeeInfo;
    [ObservableProperty] private bool _isRecordAbsence;
    [ObservableProperty] private bool _hasTimeOffDetailsData;
    [ObservableProperty] private RefreshObject _refreshObj = new RefreshObject { DataRefresh = false, IsNoRecordsTextVisible = true };
    [ObservableProperty] private RefreshObject _newTORRefreshObj = new RefreshObject { DataRefresh = false, IsNoRecordsTextVisible = true };
    [ObservableProperty] private bool _hasError;
    [ObservableProperty] private string _errorMessageHeader = TextHelper.GetText("ErrorToggleHeaderText");
    [ObservableProperty] private double _errorMessagesHeight;
    [ObservableProperty] private bool _isErrorListCollapsed;
    [ObservableProperty] private ObservableCollection<string> _errorMessages = new();
    [ObservableProperty] private bool _hasWarning;
    [ObservableProperty] private string _warningMessageHeader = TextHelper.GetText("WarningToggleHeaderText");
    [ObservableProperty] private double _warningMessagesHeight;
    [ObservableProperty] private bool _isWarningListCollapsed;
    [ObservableProperty] private ObservableCollection<string> _warningMessages = new();
    [ObservableProperty] private List<string> _timeOffTypes;
    [ObservableProperty] private string _timeOffType;
    [ObservableProperty] private bool _isViewTimeOffRuleVisible;
    [ObservableProperty] private string _employeeNote;

    public RequestTimeOffViewModel(
        IMobileAuthHcmClient mobileAuthHcmClient,
        IAuthenticatedApimClient authenticatedApimClient,
        IAppUtil appUtil,
        ILogger logger,
        IAlertsHelper alertsHelper,
        IToast toastHelper,
        IMapper<AccrualBalancesModel, TimeOffAccrualDetails> accrualBalancesMapper)
    {
        _timeOff = mobileAuthHcmClient.CreateService<ITimeOff>();
        _timeOffApim = authenticatedApimClient.CreateService<ITimeOff>();
        _appUtil = appUtil;
        _logger = logger;
        _alertsHelper = alertsHelper;
        _toastHelper = toastHelper;
        _accrualBalancesMapper = accrualBalancesMapper;
    }

    private TimeOffAccrualDetails SelectedBalance =>
        Accruals?.Balances?.FirstOrDefault(b => b.BenefitCode == TimeOffType);

    public void Initialize()
    {
        _hasAccruals = _appUtil.HasAccruals;
        Accruals = _appUtil.TimeOffAccruals;
        IsRecordAbsence = EmployeeInfo is not null;
        IsNewRequest = RequestDetails is null;
        TimeOffTypes = Accruals?.Balances?.Select(b => b.BenefitCode).ToList() ?? new List<string>();

        if (RequestDetails?.Days is { Length: > 0 } days)
        {
            FromDateValue = days.Min(d => d.Date);
            ToDateValue = days.Max(d => d.Date);
            FromDate = FromDateValue.ToString("MMM dd");
            IsToDateSelected = ToDateValue.Date > FromDateValue.Date;
            EmployeeNote = RequestDetails.Comments?.Where(c => c.Source != "Reviewer").OrderByDescending(c => c.TimeStamp).FirstOrDefault()?.Comment;
            TimeOffType = RequestDetails.BenefitCode;
        }
        else
        {
            TimeOffType ??= TimeOffTypes.FirstOrDefault();
        }

        IsFromDateSelected = true;
        IsDefaultHours = true;
        BuildDayDisplay();
        IsDayListDisplayed = true;
        IsExistingRequestLoaded = !IsNewRequest;
        HasTimeOffDetailsData = true;
        UpdateBalance();
        SetSubmitButtonState();
        RequestLoaded?.Invoke(this, EventArgs.Empty);
    }

    partial void OnFromDateChanged(string value)
    {
        FromDayText = FromDateValue.Date == DateTime.Now.Date
            ? ResourceHelper.GetText("Today")
            : FromDateValue.ToString("dddd");
    }

    partial void OnIsToDateSelectedChanged(bool value)
    {
        if (value)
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

    partial void OnTimeOffTypeChanged(string value)
    {
        IsViewTimeOffRuleVisible = !string.IsNullOrEmpty(SelectedBalance?.TimeOffRuleId?.ToString());
        UpdateBalance();
        SetSubmitButtonState();
    }

    private void UpdateBalance()
    {
        AvailableBalance = (double)(SelectedBalance?.AvailableBalance ?? 0);
        NewBalance = AvailableBalance - TotalHours;
    }

    /// <summary>
    /// One day row per date from the start date to the end date (the start date alone when no end
    /// date is chosen). Days of the request being edited keep their hours; other days get 8.
    /// </summary>
    public void BuildDayDisplay()
    {
        var lastDate = IsToDateSelected ? ToDateValue.Date : FromDateValue.Date;
        var days = new ObservableCollection<TimeOffRequestDay>();
        for (var date = FromDateValue.Date; date <= lastDate; date = date.AddDays(1))
        {
            var existing = RequestDetails?.Days?.FirstOrDefault(d => d.Date.Date == date);
            var day = new TimeOffRequestDay
            {
                Date = date,
                StartTime = existing?.StartTime,
                EndTime = existing?.EndTime,
                IsPartial = existing?.IsPartial ?? false,
                Schedules = new List<ScheduleInfo>(),
                HasScheduleOnDay = false
            };
            day.DefaultStartTimeSpan = day.StartTimeSpan = DateTimeHelper.GetTimeSpan(existing?.StartTime, true);
            day.DefaultEndTimeSpan = day.EndTimeSpan = DateTimeHelper.GetTimeSpan(existing?.EndTime, false);
            day.DefaultHours = DefaultDayHours;
            day.Hours = existing?.Hours ?? DefaultDayHours;
            days.Add(day);
        }

        TimeOffDays = days;
        TotalHours = (double)days.Sum(d => d.Hours);
        NewBalance = AvailableBalance - TotalHours;
        CheckForConflictsAcrossRequest();
    }

    /// <summary>
    /// Marks the days of the request that fall on a scheduled shift.
    /// </summary>
    public void CheckForConflictsAcrossRequest()
    {
        if (TimeOffDays is null)
        {
            return;
        }

        foreach (var day in TimeOffDays)
        {
            day.HasScheduleOnDay = day.Schedules?.Any() == true;
        }
    }

    public void SetSubmitButtonState()
    {
        IsSubmitButtonEnabled = TimeOffDays?.Any() == true
            && TotalHours > 0
            && !string.IsNullOrEmpty(TimeOffType)
            && !HasError;
    }

    /// <summary>
    /// With accruals, the balance of the chosen benefit on the start date replaces today's balance.
    /// </summary>
    public async Task GetFutureBalance()
    {
        try
        {
            var client = _appUtil.SelectedClient;
            var employeeId = EmployeeIdHelper.NewGuid(client.EmployeeUid, client.ClientId);
            var response = await _timeOffApim.GetFutureBalance(client.CompanyId, client.ClientId, employeeId, FromDateValue.ToString("yyyy-MM-dd"));
            if (!response.IsSuccessStatusCode)
            {
                return;
            }

            var balances = await ServiceHelper<List<AccrualBalancesModel>>.ReadResponse(response);
            var balance = balances?.Select(b => _accrualBalancesMapper.Map(b)).FirstOrDefault(b => b.BenefitCode == TimeOffType);
            if (balance is not null)
            {
                AvailableBalance = (double)balance.AvailableBalance;
                NewBalance = AvailableBalance - TotalHours;
            }
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
        }
    }

    /// <summary>
    /// Recomputes the totals and the request's errors and warnings: no hours, more than 31 days,
    /// days on a schedule, and (validateRules) what the policy's rules answer for this request.
    /// </summary>
    public async Task UpdateErrorAndWarningsAsync(bool validateRules, bool hoursChanged)
    {
        if (hoursChanged && TimeOffDays is not null)
        {
            TotalHours = (double)TimeOffDays.Sum(d => d.Hours);
            NewBalance = AvailableBalance - TotalHours;
        }

        var errors = new List<string>();
        var warnings = new List<string>();

        if (TotalHours <= 0)
        {
            errors.Add(TextHelper.GetText("TotalRequestedHoursErrorMessage"));
        }

        if (TimeOffDays?.Count > MaxDaysInRequest)
        {
            errors.Add(TextHelper.GetText("DaysLimit"));
        }

        if (TimeOffDays?.Any(d => d.HasScheduleOnDay) == true)
        {
            warnings.Add(TextHelper.GetText("ScheduleClashWarning"));
        }

        var ruleId = SelectedBalance?.TimeOffRuleId?.ToString();
        if (validateRules && !string.IsNullOrEmpty(ruleId) && TimeOffDays?.Any() == true)
        {
            try
            {
                var client = _appUtil.SelectedClient;
                var request = new RuleValidationRequestModel
                {
                    clientId = client.ClientId,
                    employeeId = client.EmployeeUid ?? 0,
                    benefitCode = TimeOffType,
                    comment = EmployeeNote,
                    days = TimeOffDays.ToList(),
                    timeOffRuleId = ruleId,
                    availableBalance = (int)AvailableBalance,
                    forecastedBalance = (int)NewBalance,
                    isManager = IsRecordAbsence
                };
                var response = await _timeOffApim.RuleValidation(client.CompanyId, request);
                if (response.IsSuccessStatusCode)
                {
                    var result = await ServiceHelper<TimeOffRulesValidationResponseModel>.ReadResponse(response);
                    if (result is not null)
                    {
                        if (result.HasErrors && result.ErrorMessages is not null)
                        {
                            errors.AddRange(result.ErrorMessages.Values.Select(v => v?.ToString()).Where(v => !string.IsNullOrEmpty(v)));
                        }

                        warnings.AddRange(result.BannerWarnings?.Values.Where(v => !string.IsNullOrEmpty(v)) ?? Enumerable.Empty<string>());
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
            }
        }

        ErrorMessages = new ObservableCollection<string>(errors);
        WarningMessages = new ObservableCollection<string>(warnings);
        HasError = errors.Any();
        HasWarning = warnings.Any();
        ErrorMessagesHeight = IsErrorListCollapsed ? 0 : errors.Count * 24;
        WarningMessagesHeight = IsWarningListCollapsed ? 0 : warnings.Count * 24;
        SetSubmitButtonState();
    }

    [RelayCommand]
    private void ToggleErrorChevron()
    {
        IsErrorListCollapsed = !IsErrorListCollapsed;
        ErrorMessagesHeight = IsErrorListCollapsed ? 0 : ErrorMessages.Count * 24;
    }

    [RelayCommand]
    private void ToggleWarningChevron()
    {
        IsWarningListCollapsed = !IsWarningListCollapsed;
        WarningMessagesHeight = IsWarningListCollapsed ? 0 : WarningMessages.Count * 24;
    }

    [RelayCommand]
    private async Task ViewTimeOffRules()
    {
        await Shell.Current.GoToAsync("TimeOffRules", new Dictionary<string, object>
        {
            { "TimeOffRuleId", SelectedBalance?.TimeOffRuleId?.ToString() },
            { "BenefitCode", TimeOffType }
        });
    }

    [RelayCommand]
    private async Task SubmitTimeOffRequest()
    {
        try
        {
            if (TimeOffDays is null || !TimeOffDays.Any() || TotalHours <= 0)
            {
                var err = TotalHours == 0
                    ? TextHelper.GetText("NoHoursInRequest")
                    : TextHelper.GetText("NoDatesInRequest");
                await _alertsHelper.DisplayAlertAsync(ResourceHelper.GetText("Error"), err, ResourceHelper.GetText("AlertOk"));
                return;
            }

            await UpdateErrorAndWarningsAsync(true, true);
            if (HasError)
            {
                await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("RequestError"), string.Join(Environment.NewLine, ErrorMessages), ResourceHelper.GetText("AlertOk"));
                return;
            }

            var client = _appUtil.SelectedClient;
            var balance = SelectedBalance;
            HttpResponseMessage response;
            if (IsNewRequest)
            {
                var request = new NewTimeOffRequest();
                FillRequest(request, client.ClientId, client.EmployeeUid ?? 0, balance);
                response = await _timeOff.PostNewTimeOffRequest(_hasAccruals, request);
            }
            else
            {
                var request = new UpdatedTimeOffRequest
                {
                    TimeOffRequestId = Guid.TryParse(TimeOffRequestId, out var id) ? id : null,
                    Status = RequestDetails?.Status
                };
                FillRequest(request, client.ClientId, client.EmployeeUid ?? 0, balance);
                response = await _timeOff.UpdateNewTimeOffRequest(_hasAccruals, request);
            }

            if (response.IsSuccessStatusCode)
            {
                WeakReferenceMessenger.Default.Send(new CalendarDataMessage("RefreshCalendarData"));
                _toastHelper.ShowToast(TextHelper.GetText(IsNewRequest ? "TORSubmittedToast" : "TORUpdatedToast"), true);
                await Shell.Current.GoToAsync("..", new Dictionary<string, object> { { "RefreshPage", true } });
                return;
            }

            await HandleError(await response.Content.ReadAsStringAsync());
        }
        catch (AppNetworkError ex)
        {
            _logger.ReportException(ex);
            await _alertsHelper.DisplayAlertAsyncWithResourceKeys("ConnectionFailed", "NoConnection", "AlertOk");
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
            await _alertsHelper.DisplayAlertAsyncWithResourceKeys("Error", "UnknownError", "AlertOk");
        }
    }

    private void FillRequest(NewTimeOffRequest request, int clientId, long employeeId, TimeOffAccrualDetails balance)
    {
        request.ClientId = clientId;
        request.EmployeeId = employeeId;
        request.BenefitCode = TimeOffType;
        request.BenefitId = balance?.BenefitId;
        request.Days = TimeOffDays.ToList();
        request.Comment = EmployeeNote;
        request.TimeOffRuleId = balance?.TimeOffRuleId?.ToString();
        request.AvailableBalance = balance?.AvailableBalance;
    }

    /// <summary>
    /// Shows the first message the server gives for the request, else the generic request error.
    /// </summary>
    private async Task HandleError(string errorBody)
    {
        string message = null;
        try
        {
            var apiError = JsonConvert.DeserializeObject<TimeOffApiErrorResponse>(errorBody);
            if (!string.IsNullOrEmpty(apiError?.ExceptionMessage))
            {
                message = JsonConvert.DeserializeObject<TimeOffErrorMessage>(apiError.ExceptionMessage)?.Source?.Values.FirstOrDefault();
            }
        }
        catch (JsonException)
        {
        }

        await _alertsHelper.DisplayAlertAsync(ResourceHelper.GetText("Error"), message ?? TextHelper.GetText("RequestError"), ResourceHelper.GetText("AlertOk"));
    }
}
