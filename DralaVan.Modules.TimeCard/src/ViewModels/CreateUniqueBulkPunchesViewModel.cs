using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using DralaVan.Modules.TimeCard.Enums;
using DralaVan.Modules.TimeCard.Helpers;
using DralaVan.Modules.TimeCard.Models;
using DralaVan.Modules.TimeCard.Services;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.PlatformInterfaces;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;

namespace DralaVan.Modules.TimeCard.ViewModels
{
    /// <summary>
    /// Punches for the days of the current pay period, each day with its own in and out times
    /// (rows can be added), sent together (bulkPunches).
    /// </summary>
    public partial class CreateUniqueBulkPunchesViewModel : ViewModelBase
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
        private string _payPeriodDatesText;

        [ObservableProperty]
        private string _totalHours = "0.00";

        [ObservableProperty]
        private bool _hasData;

        [ObservableProperty]
        private bool _isDepartmentOrLaborCode;

        [ObservableProperty]
        private string _department;

        [ObservableProperty]
        private bool _isWorkLocationEnabled;

        [ObservableProperty]
        private string _workLocation;

        [ObservableProperty]
        private string _laborCodes;

        public CreateUniqueBulkPunchesViewModel(IAppUtil appUtil, IAuthenticatedApimClient apimClient, IAuthenticatedHcmClient authenticatedHcmClient, IAlertsHelper alertsHelper, IToast toastHelper, ILogger logger)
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
                CalculateTotalHours();
            }
            catch (Exception e)
            {
                _logger.ReportException(e);
            }
        }

        /// <summary>Sets the picked time as the row's in (start) or out (end) time.</summary>
        public void ValidatePunchInAndOutTime(bool isStartDate, PayPeriodHours hours, DateTime? updatedDate)
        {
            if (hours == null || updatedDate == null)
                return;
            BulkPayPeriodDays.SetTime(hours, isStartDate, updatedDate.Value);
        }

        /// <summary>An out time before its in time is cleared, with the code's message.</summary>
        public async void ValidateTime(bool isStartDate, PayPeriodHours hours)
        {
            if (BulkPayPeriodDays.ClearOutBeforeIn(hours))
                await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("Error"), TextHelper.GetText("InvalidPunchTime"), TextHelper.GetText("AlertOk"));
            CalculateTotalHours();
        }

        [RelayCommand]
        private void AddOrDeletePunchRow(PayPeriodHours hours)
        {
            var day = PayPeriods.FirstOrDefault(d => d.PunchHours.Contains(hours));
            if (day == null)
                return;
            if (day.PunchHours.Last() == hours)
                day.PunchHours.Add(new PayPeriodHours { PunchSequenceId = day.PunchHours.Count + 1, FormattedDate = hours.FormattedDate, IsAddOrDeletePunchAllow = true });
            else
                day.PunchHours.Remove(hours);
            CalculateTotalHours();
        }

        private void CalculateTotalHours()
        {
            double total = 0;
            foreach (var day in PayPeriods)
            {
                var hours = day.PunchHours.Where(h => h.StartDate != null && h.EndDate != null).Sum(h => (h.EndDate.Value - h.StartDate.Value).TotalHours);
                day.TotalDayPunchHours = hours.ToString("0.00");
                total += hours;
            }
            TotalHours = total.ToString("0.00");
        }

        [RelayCommand]
        private async Task Submit()
        {
            var punches = PayPeriods.SelectMany(d => d.PunchHours)
                .Where(h => h.StartDate != null && h.EndDate != null)
                .SelectMany(h => new[]
                {
                    new EmployeePunchData { PunchDateTime = h.StartDate.Value, Activity = PunchActivityTypes.Work, Status = PunchStatusType.In },
                    new EmployeePunchData { PunchDateTime = h.EndDate.Value, Activity = PunchActivityTypes.Work, Status = PunchStatusType.Out }
                }).ToList();
            await BulkPunchSender.Send(punches, _appUtil, _authenticatedHcmClient, _alertsHelper, _toastHelper, _logger, GoBackAndRefresh);
        }
    }

    /// <summary>Sends the bulk punch pages' punches (bulkPunches) and shows the answer.</summary>
    internal static class BulkPunchSender
    {
        public static async Task Send(List<EmployeePunchData> punches, IAppUtil appUtil, IAuthenticatedHcmClient client, IAlertsHelper alertsHelper, IToast toastHelper, ILogger logger, Func<IDictionary<string, object>, Task> goBack)
        {
            if (!punches.Any())
            {
                await alertsHelper.DisplayAlertAsync(TextHelper.GetText("Error"), TextHelper.GetText("InvalidPunchTime"), TextHelper.GetText("AlertOk"));
                return;
            }
            try
            {
                var clientId = appUtil.SelectedClient.ClientId;
                var employeeUid = appUtil.SelectedClient.EmployeeUid ?? 0;
                var response = await client.CreateService<ITimePunchService>().SubmitBulkPunches(clientId, employeeUid, new EmployeeBulkPunchesRequest
                {
                    ClientId = clientId,
                    EmployeeUid = employeeUid,
                    PunchList = punches
                });
                if (response.IsSuccessStatusCode)
                {
                    toastHelper.ShowToast(TextHelper.GetText("PunchSuccess"), true);
                    await goBack(null);
                }
                else
                {
                    await alertsHelper.DisplayAlertAsync(TextHelper.GetText("Error"), TextHelper.GetText("UnknownError"), TextHelper.GetText("AlertOk"));
                }
            }
            catch (Exception e)
            {
                logger.ReportException(e);
            }
        }
    }
}
