using System.Collections.ObjectModel;
using System.Globalization;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using DralaVan.Modules.TimeCard.Helpers;
using DralaVan.Modules.TimeCard.Models;
using DralaVan.Modules.TimeCard.Services;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;

namespace DralaVan.Modules.TimeCard.ViewModels
{
    /// <summary>
    /// The pay item attestation of a punch: the client's pay item questions (payItemAttestation),
    /// an amount for each or "no pay item recorded"; submit makes the punch (unless the meal
    /// attestation has made it) and sends the pay items (OtherPayItems).
    /// </summary>
    public partial class PunchPayItemAttestationViewModel : ViewModelBase
    {
        private readonly IAppUtil _appUtil;
        private readonly IAuthenticatedHcmClient _authenticatedHcmClient;
        private readonly IPunchHelper _punchHelper;
        private readonly IAlertsHelper _alertsHelper;
        private readonly ILogger _logger;

        [ObservableProperty]
        private ObservableCollection<PayItemAttestationQuestion> _punchPayItemAttestation;

        [ObservableProperty]
        private bool _hasData;

        [ObservableProperty]
        private bool _hasPunchPayItemAttestation;

        /// <summary>The "no pay items recorded" row shows while no amount is entered.</summary>
        [ObservableProperty]
        private bool _hasNoPayItemRecorded = true;

        /// <summary>The row's check box: no pay item to record.</summary>
        [ObservableProperty]
        private bool _isChecked;

        [ObservableProperty]
        private bool _isLastPunchOfTheDayQuestionVisible;

        [ObservableProperty]
        private string _lastPunchOfTheDayQuestion;

        [ObservableProperty]
        private bool? _isLastPunchOfTheDay;

        [ObservableProperty]
        private bool _isDetailed;

        [ObservableProperty]
        private long _departmentUid;

        [ObservableProperty]
        private string _defaultAnswer;

        public RefreshObject RefreshObj { get; } = new RefreshObject();

        public PunchPayItemAttestationViewModel(IAppUtil appUtil, IAuthenticatedHcmClient authenticatedHcmClient, IPunchHelper punchHelper, IAlertsHelper alertsHelper, ILogger logger)
        {
            _appUtil = appUtil;
            _authenticatedHcmClient = authenticatedHcmClient;
            _punchHelper = punchHelper;
            _alertsHelper = alertsHelper;
            _logger = logger;
        }

        public override void ApplyQueryAttributes(IDictionary<string, object> query)
        {
            base.ApplyQueryAttributes(query);
            if (query.TryGetValue("isDetailed", out var detailed) && detailed is bool isDetailed)
                IsDetailed = isDetailed;
            if (query.TryGetValue("departmentUid", out var department) && department is long departmentUid)
                DepartmentUid = departmentUid;
            if (query.TryGetValue("defaultAnswer", out var answer) && answer is string defaultAnswer)
            {
                DefaultAnswer = defaultAnswer;
                IsLastPunchOfTheDay = defaultAnswer == "Yes";
            }
        }

        public async void Initialize()
        {
            RefreshObj.DataRefresh = true;
            try
            {
                var response = await _authenticatedHcmClient.CreateService<ITimePunchService>()
                    .GetPayItemAttestation(_appUtil.SelectedClient.ClientId, _appUtil.SelectedClient.EmployeeUid ?? 0);
                var questions = response.IsSuccessStatusCode ? await ServiceHelper<List<PayItemAttestationQuestion>>.ReadResponse(response) : null;
                PunchPayItemAttestation = new ObservableCollection<PayItemAttestationQuestion>(questions ?? new List<PayItemAttestationQuestion>());
                HasPunchPayItemAttestation = PunchPayItemAttestation.Any();
                HasData = response.IsSuccessStatusCode;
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

        /// <summary>An amount must be a positive number.</summary>
        public async Task<bool> ValidateInputAmount(string amount)
        {
            if (decimal.TryParse(amount, NumberStyles.Number, CultureInfo.InvariantCulture, out var value) && value > 0)
                return true;
            await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("Error"), TextHelper.GetText("PayItemInvalidAmountError"), TextHelper.GetText("AlertOk"));
            return false;
        }

        /// <summary>An amount entered hides and clears "no pay item recorded"; with none it shows again.</summary>
        public void ValidateNoPayItemCheck()
        {
            HasNoPayItemRecorded = PunchPayItemAttestation?.Any(q => !string.IsNullOrWhiteSpace(q.Amount)) != true;
            if (!HasNoPayItemRecorded)
                IsChecked = false;
        }

        [RelayCommand]
        private void NoPayItemTapped()
        {
            IsChecked = !IsChecked;
            if (IsChecked)
                foreach (var question in PunchPayItemAttestation ?? new ObservableCollection<PayItemAttestationQuestion>())
                    question.Amount = null;
        }

        [RelayCommand]
        private void UpdateAnswer(string answer) => IsLastPunchOfTheDay = answer == "Yes";

        [RelayCommand]
        private async Task Submit()
        {
            var items = PunchPayItemAttestation?.Where(q => !string.IsNullOrWhiteSpace(q.Amount)).ToList() ?? new List<PayItemAttestationQuestion>();
            if (!items.Any() && !IsChecked)
            {
                await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("Error"), TextHelper.GetText("AnswerAllQuestions"), TextHelper.GetText("AlertOk"));
                return;
            }
            try
            {
                // The meal attestation ("isDetailed") has made the punch before it opens this page.
                if (!IsDetailed && !await _punchHelper.TryCreatePunch())
                    return;
                if (items.Any())
                {
                    await _authenticatedHcmClient.CreateService<ITimePunchService>().SavePayItemAttestation(items.Select(q => new PayItemRequest
                    {
                        ClientId = _appUtil.SelectedClient.ClientId,
                        EmployeeUid = _appUtil.SelectedClient.EmployeeUid ?? 0,
                        EarningCodeUid = q.EarningCodeUid,
                        Amount = q.Amount,
                        Date = DateTime.Today.ToString("yyyy-MM-dd"),
                        DepartmentUid = DepartmentUid == 0 ? null : DepartmentUid
                    }).ToList());
                }
                await Shell.Current.GoToAsync("//MainTabBar/Home");
            }
            catch (Exception e)
            {
                _logger.ReportException(e);
            }
        }
    }
}
