using System.Collections.ObjectModel;
using System.Globalization;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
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
    /// Hours for several days of the current pay period at once: the days are ticked, each gets its
    /// hours, and they are sent together (hourbulkentry).
    /// </summary>
    public partial class CreateBulkHoursViewModel : ViewModelBase
    {
        private readonly IAppUtil _appUtil;
        private readonly IAuthenticatedApimClient _apimClient;
        private readonly IAlertsHelper _alertsHelper;
        private readonly IToast _toastHelper;
        private readonly ILogger _logger;

        [ObservableProperty]
        private ObservableCollection<PayPeriod> _payPeriods = new();

        [ObservableProperty]
        private ObservableCollection<PayPeriod> _selectedDays = new();

        [ObservableProperty]
        private string _payPeriodDatesText;

        [ObservableProperty]
        private string _totalHours = "0.00";

        public string PageHeaderText { get; } = TextHelper.GetText("AddHoursToDifferentDates");

        public CreateBulkHoursViewModel(IAppUtil appUtil, IAuthenticatedApimClient apimClient, IAlertsHelper alertsHelper, IToast toastHelper, ILogger logger)
        {
            _appUtil = appUtil;
            _apimClient = apimClient;
            _alertsHelper = alertsHelper;
            _toastHelper = toastHelper;
            _logger = logger;
        }

        public async void Initialize()
        {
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
            if (day == null)
                return;
            day.IsSelected = !day.IsSelected;
            SelectedDays = new ObservableCollection<PayPeriod>(PayPeriods.Where(d => d.IsSelected));
            CalculateTotalHoursCount();
        }

        [RelayCommand]
        private void CancelRowHour(PayPeriod day)
        {
            if (day == null)
                return;
            day.HourInput = null;
            day.IsSelected = false;
            SelectedDays.Remove(day);
            CalculateTotalHoursCount();
        }

        public void CalculateTotalHoursCount()
        {
            var total = SelectedDays.Sum(d => decimal.TryParse(d.HourInput, NumberStyles.Number, CultureInfo.InvariantCulture, out var h) ? h : 0);
            TotalHours = total.ToString("0.00", CultureInfo.InvariantCulture);
        }

        /// <summary>A day's hours must be more than 0 and at most 24.</summary>
        public async void ValidateInputHour(PayPeriod? businessDate, string hours)
        {
            if (!decimal.TryParse(hours, NumberStyles.Number, CultureInfo.InvariantCulture, out var value) || value <= 0 || value > 24)
            {
                if (businessDate != null)
                    businessDate.HourInput = null;
                await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("Error"), TextHelper.GetText("PayItemInvalidAmountError"), TextHelper.GetText("AlertOk"));
            }
            CalculateTotalHoursCount();
        }

        [RelayCommand]
        private async Task Submit()
        {
            var clientId = _appUtil.SelectedClient.ClientId;
            var employeeUid = _appUtil.SelectedClient.EmployeeUid ?? 0;
            var hours = SelectedDays
                .Where(d => decimal.TryParse(d.HourInput, NumberStyles.Number, CultureInfo.InvariantCulture, out var h) && h > 0)
                .Select(d => new HourEntry
                {
                    ClientId = clientId,
                    EmployeeUid = employeeUid,
                    StartDateTime = d.Date,
                    Total = decimal.Parse(d.HourInput, CultureInfo.InvariantCulture)
                }).ToList();
            if (!hours.Any())
            {
                await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("Error"), TextHelper.GetText("PayItemInvalidAmountError"), TextHelper.GetText("AlertOk"));
                return;
            }
            try
            {
                var response = await _apimClient.CreateService<ITimeCardService>().SubmitBulkHours(clientId, employeeUid, hours);
                if (response.IsSuccessStatusCode)
                {
                    _toastHelper.ShowToast(TextHelper.GetText("HoursSaved"), true);
                    await GoBackAndRefresh();
                }
                else
                {
                    await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("Error"), TextHelper.GetText("UnknownError"), TextHelper.GetText("AlertOk"));
                }
            }
            catch (Exception e)
            {
                _logger.ReportException(e);
            }
        }
    }
}
