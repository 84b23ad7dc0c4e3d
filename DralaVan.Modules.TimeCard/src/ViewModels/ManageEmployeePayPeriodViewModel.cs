using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using DralaVan.Modules.TimeCard.Helpers;
using DralaVan.Modules.TimeCard.Services;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Models.ManageEmployees;
using DralaVan.Shared.Models.TimeCard;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;

namespace DralaVan.Modules.TimeCard.ViewModels
{
    /// <summary>
    /// The manager's view of an employee's ("Employee") pay period time card: its days and hours
    /// (payperiodtimecard), a tapped day's details, and the approval of the time card (timecardapproval).
    /// </summary>
    public partial class ManageEmployeePayPeriodViewModel : ViewModelBase
    {
        private readonly IAppUtil _appUtil;
        private readonly IAuthenticatedApimClient _apimClient;
        private readonly ILogger _logger;

        [ObservableProperty]
        private EmployeeInfo _employeeInfo;

        [ObservableProperty]
        private TimeCardPayPeriodHourSummary _payPeriodDailyData;

        [ObservableProperty]
        private bool _hasPayPeriodData;

        [ObservableProperty]
        private bool _isRefreshing;

        [ObservableProperty]
        private string _payPeriodLabel = TextHelper.GetText("PayPeriod");

        [ObservableProperty]
        private string _thisPeriodEndsInDays;

        [ObservableProperty]
        private string _payPeriodDatesText;

        [ObservableProperty]
        private bool _isCriticalExceptionMessageVisible;

        [ObservableProperty]
        private bool _isPendingPTOMessageVisible;

        [ObservableProperty]
        private string _pendingPTOMessage;

        [ObservableProperty]
        private List<object> _pTOList;

        [ObservableProperty]
        private bool _isTimeCardApprovalEnabled;

        [ObservableProperty]
        private TimeCardApprovalResponse _timeCardApprovalPostDetailsData;

        [ObservableProperty]
        private List<TimeCardApprovalData> _timeCardApprovalHistory;

        public string EmployeeName => EmployeeInfo?.EmployeeName;

        public RefreshObject RefreshObj { get; } = new RefreshObject();

        public ICommand RefreshCommand { get; }

        public ManageEmployeePayPeriodViewModel(IAppUtil appUtil, IAuthenticatedApimClient apimClient, ILogger logger)
        {
            _appUtil = appUtil;
            _apimClient = apimClient;
            _logger = logger;
            RefreshCommand = new AsyncRelayCommand(LoadData);
        }

        partial void OnEmployeeInfoChanged(EmployeeInfo value) => OnPropertyChanged(nameof(EmployeeName));

        public override void ApplyQueryAttributes(IDictionary<string, object> query)
        {
            base.ApplyQueryAttributes(query);
            if (query.TryGetValue("Employee", out var value) && value is EmployeeInfo employee)
            {
                EmployeeInfo = employee;
                _ = LoadData();
            }
        }

        public async Task LoadData()
        {
            if (EmployeeInfo == null)
                return;
            IsRefreshing = true;
            try
            {
                var response = await _apimClient.CreateService<IManageEmployeeService>()
                    .GetEmployeeTimeCardForPeriod(_appUtil.SelectedClient.ClientId, EmployeeInfo.EmployeeUid, "Current");
                PayPeriodDailyData = response.IsSuccessStatusCode ? await ServiceHelper<TimeCardPayPeriodHourSummary>.ReadResponse(response) : null;
                HasPayPeriodData = PayPeriodDailyData != null;
                RefreshObj.IsNoDataFound = !HasPayPeriodData;
                if (HasPayPeriodData)
                {
                    PayPeriodDatesText = $"{PayPeriodDailyData.PeriodStartDateFormatted} - {PayPeriodDailyData.PeriodEndDateFormatted}";
                    var days = (PayPeriodDailyData.PeriodEndDate.Date - DateTime.Today).Days;
                    ThisPeriodEndsInDays = days >= 0 ? $"{TextHelper.GetText("ThisPeriodEndsIn")} {days}" : string.Empty;
                    IsCriticalExceptionMessageVisible = PayPeriodDailyData.Days?.Any(d => d.HasCriticalException) == true;
                    IsTimeCardApprovalEnabled = !IsCriticalExceptionMessageVisible;
                }
            }
            catch (Exception e)
            {
                _logger.ReportException(e);
                RefreshObj.IsNoDataFound = true;
            }
            finally
            {
                IsRefreshing = false;
            }
        }

        /// <summary>A tapped day opens its details for the manager (ManageTimeCardDetails).</summary>
        [RelayCommand]
        private async Task DaySelection(CurrentTimeCardHoursOneDay day)
        {
            if (day == null)
                return;
            await Shell.Current.GoToAsync("ManageTimeCardDetails", new Dictionary<string, object> { { "Employee", EmployeeInfo }, { "Date", day.Date } });
        }

        [RelayCommand]
        private async Task SubmitTimeCardApproval()
        {
            if (PayPeriodDailyData == null || EmployeeInfo == null)
                return;
            try
            {
                var response = await _apimClient.CreateService<IManageEmployeeService>().PostTimeCardApproval(new TimeCardApprovalRequest
                {
                    ClientId = _appUtil.SelectedClient.ClientId,
                    EmployeeUid = EmployeeInfo.EmployeeUid,
                    StartDate = PayPeriodDailyData.PeriodStartDate.ToString("yyyy-MM-dd"),
                    EndDate = PayPeriodDailyData.PeriodEndDate.ToString("yyyy-MM-dd")
                });
                if (response.IsSuccessStatusCode)
                {
                    TimeCardApprovalPostDetailsData = await ServiceHelper<TimeCardApprovalResponse>.ReadResponse(response);
                    if (TimeCardApprovalPostDetailsData != null)
                    {
                        TimeCardApprovalPostDetailsData.FormattedApprovalText = $"{TextHelper.GetText("ApprovedBy")} {TimeCardApprovalPostDetailsData.UserName} {TimeCardApprovalPostDetailsData.DateApprovedString}";
                        TimeCardApprovalPostDetailsData.IsFormattedApprovedStringVisibile = true;
                        IsTimeCardApprovalEnabled = false;
                    }
                }
            }
            catch (Exception e)
            {
                _logger.ReportException(e);
            }
        }
    }
}
