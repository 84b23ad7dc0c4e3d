using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using DralaVan.Modules.TimeCard.Enums;
using DralaVan.Modules.TimeCard.Helpers;
using DralaVan.Modules.TimeCard.Models;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.PlatformInterfaces;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;

namespace DralaVan.Modules.TimeCard.ViewModels
{
    /// <summary>
    /// The same in and out times for several ticked days of the current pay period, sent together
    /// (bulkPunches).
    /// </summary>
    public partial class BulkPunchMultipleDatesViewModel : ViewModelBase
    {
        private readonly IAppUtil _appUtil;
        private readonly IAuthenticatedApimClient _apimClient;
        private readonly IAuthenticatedHcmClient _authenticatedHcmClient;
        private readonly IAlertsHelper _alertsHelper;
        private readonly IToast _toastHelper;
        private readonly ILogger _logger;

        [ObservableProperty]
        private ObservableCollection<PayPeriod> _payPeriods = new();

        [ObservableProperty]
        private PayPeriodHours _punchHours = new() { PunchSequenceId = 1 };

        [ObservableProperty]
        private string _payPeriodDatesText;

        public BulkPunchMultipleDatesViewModel(IAppUtil appUtil, IAuthenticatedApimClient apimClient, IAuthenticatedHcmClient authenticatedHcmClient, IAlertsHelper alertsHelper, IToast toastHelper, ILogger logger)
        {
            _appUtil = appUtil;
            _apimClient = apimClient;
            _authenticatedHcmClient = authenticatedHcmClient;
            _alertsHelper = alertsHelper;
            _toastHelper = toastHelper;
            _logger = logger;
        }

        public async void Initialize()
        {
            if (DoNotRefreshOnBackNavigation)
                return;
            try
            {
                (PayPeriodDatesText, var days) = await BulkPayPeriodDays.Load(_apimClient, _appUtil);
                PayPeriods = new ObservableCollection<PayPeriod>(days);
            }
            catch (Exception e)
            {
                _logger.ReportException(e);
            }
        }

        [RelayCommand]
        private void CheckBoxTapped(PayPeriod day)
        {
            if (day != null)
                day.IsSelected = !day.IsSelected;
        }

        /// <summary>Sets the picked time as the in (start) or out (end) time of every ticked day.</summary>
        public void UpdateDateAndTime(bool isStartDate, PayPeriodHours hours, TimeSpan? time)
        {
            hours ??= PunchHours;
            if (time == null)
                return;
            BulkPayPeriodDays.SetTime(hours, isStartDate, DateTime.Today.Add(time.Value));
        }

        /// <summary>An out time before its in time is cleared, with the code's message.</summary>
        public async void ValidateTime(bool isStartDate, PayPeriodHours hours)
        {
            hours ??= PunchHours;
            if (BulkPayPeriodDays.ClearOutBeforeIn(hours))
                await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("Error"), TextHelper.GetText("InvalidPunchTime"), TextHelper.GetText("AlertOk"));
        }

        [RelayCommand]
        private async Task Submit()
        {
            var punches = new List<EmployeePunchData>();
            if (PunchHours.StartDate != null && PunchHours.EndDate != null)
            {
                foreach (var day in PayPeriods.Where(d => d.IsSelected))
                {
                    punches.Add(new EmployeePunchData { PunchDateTime = day.Date.Add(PunchHours.StartDate.Value.TimeOfDay), Activity = PunchActivityTypes.Work, Status = PunchStatusType.In });
                    punches.Add(new EmployeePunchData { PunchDateTime = day.Date.Add(PunchHours.EndDate.Value.TimeOfDay), Activity = PunchActivityTypes.Work, Status = PunchStatusType.Out });
                }
            }
            await BulkPunchSender.Send(punches, _appUtil, _authenticatedHcmClient, _alertsHelper, _toastHelper, _logger, GoBackAndRefresh);
        }
    }
}
