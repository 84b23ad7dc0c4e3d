using System.Collections.ObjectModel;
using System.Reactive.Linq;
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using DralaVan.Modules.TimeCard.Services;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Models.TimeCard;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;

namespace DralaVan.Modules.TimeCard.ViewModels
{
    /// <summary>
    /// The employee's time card: the pay periods of the time card summary (TimeCard page) and, for
    /// the period chosen there ("PayPeriod"), its days and worked hours (PayPeriodTimeCard page). A
    /// tapped day opens its details (TimeCardDetails).
    /// </summary>
    public partial class TimeCardViewModel : ViewModelBase
    {
        private readonly IAppUtil _appUtil;
        private readonly IAuthenticatedApimClient _apimClient;
        private readonly ILogger _logger;

        [ObservableProperty]
        private ObservableCollection<PeriodDetails> _periods;

        [ObservableProperty]
        private PeriodDetails _selectedPeriod;

        [ObservableProperty]
        private TimeCardPayPeriodHourSummary _payPeriodDailyData;

        [ObservableProperty]
        private string _payPeriodDatesText;

        [ObservableProperty]
        private bool _hasData;

        public RefreshObject RefreshObj { get; } = new RefreshObject();

        /// <summary>The period heading of the PayPeriodTimeCard page: a tap moves to the summary's next period.</summary>
        public PayPeriodSearchModel PayPeriodSearch { get; }

        public TimeCardViewModel(IAppUtil appUtil, IAuthenticatedApimClient apimClient, ILogger logger)
        {
            _appUtil = appUtil;
            _apimClient = apimClient;
            _logger = logger;
            PayPeriodSearch = new PayPeriodSearchModel(new AsyncRelayCommand(SelectNextPayPeriod));
        }

        /// <summary>Loads the time card summary: the employee's pay periods with their hours and pay items.</summary>
        public async Task LoadPeriods()
        {
            RefreshObj.DataRefresh = true;
            try
            {
                var summary = await _apimClient.CreateService<ITimeCardService>()
                    .GetEmployeeTimeCardSummary(_appUtil.SelectedClient.ClientId, _appUtil.SelectedClient.EmployeeUid ?? 0);
                Periods = new ObservableCollection<PeriodDetails>(summary?.Periods ?? new List<PeriodDetails>());
                HasData = Periods.Any();
                RefreshObj.IsNoDataFound = !HasData;
            }
            catch (Exception e)
            {
                _logger.ReportException(e);
                HasData = false;
                RefreshObj.IsNoDataFound = true;
            }
            finally
            {
                RefreshObj.DataRefresh = false;
            }
        }

        public override void ApplyQueryAttributes(IDictionary<string, object> query)
        {
            base.ApplyQueryAttributes(query);
            if (!DoNotRefreshOnBackNavigation && query.TryGetValue("PayPeriod", out var value) && value is PeriodDetails period)
            {
                SelectedPeriod = period;
                _ = LoadPayPeriod();
            }
        }

        /// <summary>Loads the chosen period's days (payperiodtimecard) for the PayPeriodTimeCard page.</summary>
        public async Task LoadPayPeriod()
        {
            if (SelectedPeriod == null)
                return;
            RefreshObj.DataRefresh = true;
            try
            {
                PayPeriodDatesText = $"{SelectedPeriod.Start:MMM dd, yyyy} - {SelectedPeriod.End:MMM dd, yyyy}";
                var response = await _apimClient.CreateService<ITimeCardService>()
                    .GetEmployeeTimeCardForPeriod(_appUtil.SelectedClient.ClientId, _appUtil.SelectedClient.EmployeeUid ?? 0, SelectedPeriod.Name);
                PayPeriodDailyData = response.IsSuccessStatusCode ? await ServiceHelper<TimeCardPayPeriodHourSummary>.ReadResponse(response) : null;
                HasData = PayPeriodDailyData?.Days?.Any() == true;
                RefreshObj.IsNoDataFound = !HasData;
            }
            catch (Exception e)
            {
                _logger.ReportException(e);
                RefreshObj.IsNoDataFound = true;
            }
            finally
            {
                RefreshObj.DataRefresh = false;
            }
        }

        private async Task SelectNextPayPeriod()
        {
            if (Periods == null || !Periods.Any())
                await LoadPeriods();
            if (Periods == null || !Periods.Any())
                return;
            var index = SelectedPeriod == null ? -1 : Periods.IndexOf(Periods.FirstOrDefault(p => p.Name == SelectedPeriod.Name));
            SelectedPeriod = Periods[(index + 1) % Periods.Count];
            await LoadPayPeriod();
        }

        [RelayCommand]
        private async Task OpenPayPeriod(PeriodDetails period)
        {
            if (period == null)
                return;
            await Shell.Current.GoToAsync("PayPeriodTimeCard", new Dictionary<string, object> { { "PayPeriod", period } });
        }

        [RelayCommand]
        private async Task DaySelection(CurrentTimeCardHoursOneDay day)
        {
            if (day == null)
                return;
            await Shell.Current.GoToAsync("TimeCardDetails", new Dictionary<string, object> { { "Date", day.Date } });
        }

        [RelayCommand]
        private async Task Punch() => await Shell.Current.GoToAsync("DetailedPunch");

        [RelayCommand]
        private async Task AddPayItem() => await Shell.Current.GoToAsync("AddPayItem");

        [RelayCommand]
        private async Task AddPunchOrHours() => await Shell.Current.GoToAsync("AddPunchOrHours");
    }

    /// <summary>What the period heading binds to (PayPeriodTimeCard): the command that picks another period.</summary>
    public class PayPeriodSearchModel
    {
        public PayPeriodSearchModel(ICommand selectPayPeriodCommand) => SelectPayPeriodCommand = selectPayPeriodCommand;

        public ICommand SelectPayPeriodCommand { get; }
    }
}
