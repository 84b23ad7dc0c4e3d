/*
 * Drives a time sheet summary screen for the current and previous pay periods. On navigation or
 * retry, LoadData fetches one summary for the selected client and employee as of today. It then
 * fills date-range text, an ends-in countdown, allocation and department earning collections and
 * truncated hour totals, all as generated observable properties the view binds to. Load failures
 * are swallowed, so the screen keeps whatever it last showed. The two tap commands check the
 * session first and then navigate to the pay period time sheet page with the chosen period's
 * summary.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using DralaVan.Modules.TimeOff.Helpers;
using DralaVan.Modules.TimeSheet.Models;
using DralaVan.Modules.TimeSheet.Services;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Models;
using DralaVan.Shared.Models.TimeCard;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;
using System.Collections.ObjectModel;
using System.Globalization;

namespace DralaVan.Modules.TimeSheet.ViewModels
{
    public partial class TimeSheetSummaryViewModel : ViewModelBase
    {
        private readonly IMobileAuthHcmClient _mobileAuthHcmClient;
        /// <summary>
        /// Created from the HCM client in the constructor; every summary fetch goes through it.
        /// </summary>
        private readonly ITimeSheet _timeSheetApi;
        private readonly IAppUtil _appUtil;
        
        /// <summary>
        /// Used with a fixed en-US culture in PopulateTimeSheetSummaryData, giving an abbreviated
        /// month name, a two-digit day and a four-digit year whatever the device language.
        /// </summary>
        private const string DATEFORMAT = "MMM dd, yyyy";

        /// <summary>
        /// The toolkit generates the RefreshObj property from this field; LoadData and RetryCommand
        /// reset its two flags before each fetch.
        /// </summary>
        [ObservableProperty]
        public RefreshObject _refreshObj;

        public RelayCommand RetryCommand { get; set; }
        public TapLockVars TapLockVars { get; set; }

        [ObservableProperty]
        private string _currentPayperiodTotalHours;
        [ObservableProperty]
        private string _previousPayperiodTotalHours;
        [ObservableProperty]
        private TimeSheetSummaries _timeSheetSummary;
        [ObservableProperty]
        private string _thisPeriodEndsInDays;
        [ObservableProperty]
        private string _thisPayperiodDatesText;
        [ObservableProperty]
        private string _lastPayperiodDatesText;
        [ObservableProperty]
        private bool _hasTimesheetSummaryData;
        [ObservableProperty]
        private ObservableCollection<AllocationEarningTotal> _previousAllocationEarningTotal;
        [ObservableProperty]
        private ObservableCollection<AllocationEarningTotal> _currentAllocationEarningTotal;
        [ObservableProperty]
        private int _currentDepartmentHourEarningsCount;
        [ObservableProperty]
        private ObservableCollection<DepartmentHourEarning> _currentDepartmentHourEarnings;
        [ObservableProperty]
        private ObservableCollection<DepartmentHourEarning> _previousDepartmentHourEarnings;
        [ObservableProperty]
        private int _previousDepartmentHourEarningsCount;

        public TimeSheetSummaryViewModel(IAppUtil appUtil, IMobileAuthHcmClient mobileAuthHcmClient)
        {           
            _appUtil = appUtil;

            _mobileAuthHcmClient = mobileAuthHcmClient;

            // Clears the shared refresh flag when the view model is built.
            _appUtil.RefreshTimeSheet = false;
            RefreshObj = new()
            {
                DataRefresh = false,
                IsNoRecordsTextVisible = true,
            };

            // Resets the same flags that LoadData sets, then reloads through TryLoadData, so a
            // failing retry is swallowed too.
            RetryCommand = new(async () =>
            {
                RefreshObj.IsNoRecordsTextVisible = true;
                RefreshObj.DataRefresh = false;
                await TryLoadData();
            });

            _timeSheetApi = _mobileAuthHcmClient.CreateService<ITimeSheet>();
        }


        public async void OnNavigatedTo()
        {
            await TryLoadData();
        }

        // A load that fails leaves the summary as it is; nothing escapes to the async void callers.
        private async Task TryLoadData()
        {
            try
            {
                await LoadData();
            }
            catch (Exception)
            {
            }
        }

        public async Task LoadData()
        {
            RefreshObj.DataRefresh = false;
            RefreshObj.IsNoRecordsTextVisible = true;

            // Reading Value throws if the selected client has no EmployeeUid; that and any API
            // error propagate to TryLoadData.
            TimeSheetSummaries app = await _timeSheetApi.GetEmployeeTimeSheetSummary(_appUtil.SelectedClient.ClientId, _appUtil.SelectedClient.EmployeeUid.Value, DateTimeHelper.Get_enUS_DateString(DateTime.Now));

            // Assigned before PopulateTimeSheetSummaryData, which reads both period summaries from
            // this property.
            TimeSheetSummary = app;

            PopulateTimeSheetSummaryData();

            // Only current-period allocation entries get TotalDisplay set here, using this class's
            // truncation, before they are wrapped for binding.
            TimeSheetSummary.CurrentTimeSheetSummary.AllocationEarningTotal.ForEach(a => { a.TotalDisplay = TruncateToTwoDecimals(a.Total); });
            CurrentAllocationEarningTotal = new ObservableCollection<AllocationEarningTotal>(TimeSheetSummary.CurrentTimeSheetSummary.AllocationEarningTotal);
            PreviousAllocationEarningTotal = new ObservableCollection<AllocationEarningTotal>(TimeSheetSummary.PreviousTimeSheetSummary.AllocationEarningTotal);
            CurrentDepartmentHourEarnings = new ObservableCollection<DepartmentHourEarning>(TimeSheetSummary.CurrentTimeSheetSummary.DepartmentHourEarnings);
            // Counts are stored as separate bindable values taken at load time; they are not
            // recomputed if a collection changes later.
            CurrentDepartmentHourEarningsCount = CurrentDepartmentHourEarnings.Count;
            PreviousDepartmentHourEarnings = new ObservableCollection<DepartmentHourEarning>(TimeSheetSummary.PreviousTimeSheetSummary.DepartmentHourEarnings);
            PreviousDepartmentHourEarningsCount = PreviousDepartmentHourEarnings.Count;
            CurrentPayperiodTotalHours = _appUtil.TruncateToTwoDecimals(TimeSheetSummary.CurrentTimeSheetSummary.AllocationTotal);
            PreviousPayperiodTotalHours = _appUtil.TruncateToTwoDecimals(TimeSheetSummary.PreviousTimeSheetSummary.AllocationTotal);
        }

        /// <summary>
        /// Truncates any value to two decimals (no rounding) for string format.
        /// Ex: 64.67899999999, 0.1 returns "64.67", "0.10"
        /// </summary>

        public string TruncateToTwoDecimals(double input)
        {
            double output = input;

            // The custom format pads to at least two integer digits and shows up to four decimals,
            // so a length over 5 means more than two decimals or more than two integer digits. For
            // 0.1 the text is "00.10" (length 5) and the value is kept, giving "0.10". For
            // 64.678999 it is "64.679", so floor(6467.8999)/100 gives 64.67.
            if (input.ToString("00.00##").Length > 5)
            {
                output = Math.Floor(input * 100) / 100;
            }

            // The "#0.00" format always prints two decimals and at least one integer digit.
            return output.ToString("#0.00");
        }

        /// <summary>
        /// The toolkit generates a TimeSheetTappedCommand that runs this method.
        /// </summary>
        [RelayCommand]
        public async Task TimeSheetTapped()
        {
            try
            {
                var hasValidSession = await _appUtil.HasValidSession();

                // An invalid session sends the user to the login page instead of navigating.
                if (hasValidSession == false)
                {
                    await _appUtil.ShowLoginPage();
                    return;
                }

                // The current period is opened at today's date. If no load has succeeded,
                // TimeSheetSummary is null and the resulting exception is swallowed below.
                var navigationParameter = new Dictionary<string, object>
                {
                    {"processingDate", DateTime.Now.Date},
                    {"PayPeriodTimeSheetSummary", TimeSheetSummary.CurrentTimeSheetSummary},
                    {"currentPayPeriod", true}
                };
                
                await Shell.Current.GoToAsync("PayPeriodTimeSheet", navigationParameter);
            }
            catch (Exception)
            {
            }
        }

        [RelayCommand]
        public async Task PreviousTimeSheetTapped()
        {
            try
            {
                var hasValidSession = await _appUtil.HasValidSession();

                if (hasValidSession == false)
                {
                    await _appUtil.ShowLoginPage();
                    return;
                }
                
                // Unlike the current period, the previous one is opened at its own end date with
                // currentPayPeriod set to false.
                var navigationParameter = new Dictionary<string, object>
                {
                    {"processingDate", TimeSheetSummary.PreviousTimeSheetSummary.End_Date},
                    {"PayPeriodTimeSheetSummary", TimeSheetSummary.PreviousTimeSheetSummary},
                    {"currentPayPeriod", false}
                };
                
                await Shell.Current.GoToAsync("PayPeriodTimeSheet", navigationParameter);
            }
            catch (Exception)
            {
            }
        }

        private void PopulateTimeSheetSummaryData()
        {
            // Both ranges read the period summaries directly, so this method must run only after
            // TimeSheetSummary has been assigned.
            ThisPayperiodDatesText = $"{TimeSheetSummary.CurrentTimeSheetSummary.Start_Date.ToString(DATEFORMAT, new CultureInfo("en-US"))} - {TimeSheetSummary.CurrentTimeSheetSummary.End_Date.ToString(DATEFORMAT, new CultureInfo("en-US"))}";
            LastPayperiodDatesText = $"{TimeSheetSummary.PreviousTimeSheetSummary.Start_Date.ToString(DATEFORMAT, new CultureInfo("en-US"))} - {TimeSheetSummary.PreviousTimeSheetSummary.End_Date.ToString(DATEFORMAT, new CultureInfo("en-US"))}";

            // Counts whole days between today and the current period's end, with both taken at
            // midnight. For an end date three days after today this is 3, and the format text
            // receives 3.
            var daysAway = (TimeSheetSummary.CurrentTimeSheetSummary.End_Date.Date - DateTime.Now.Date).Days;

            // A negative count, meaning the period has already ended, matches no branch and leaves
            // the previous text in place.
            if (daysAway == 0)
            {
                ThisPeriodEndsInDays = TextHelper.GetText("EndsToday");
            }
            else if (daysAway == 1)
            {
                ThisPeriodEndsInDays = TextHelper.GetText("EndsIn1DayFormat");
            }
            else if (daysAway > 1)
            {
                ThisPeriodEndsInDays = string.Format(TextHelper.GetText("EndsInDaysFormat"), daysAway);
            }

            // Set only after both date texts are built; an exception above leaves it unchanged.
            HasTimesheetSummaryData = true;
        }
    }
}
