using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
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
    /// One day of the employee's time card ("Date"): its punches, hours by department and labor
    /// code, other hours and pay (dailytimecarddetail), and the day's actions: report a missed
    /// punch, add a daily note, add hours, create bulk punches, custom attestation, edit a punch.
    /// </summary>
    public partial class TimeCardDetailsViewModel : ViewModelBase
    {
        private readonly IAppUtil _appUtil;
        private readonly IAuthenticatedApimClient _apimClient;
        private readonly ILogger _logger;

        [ObservableProperty]
        private DateTime _date = DateTime.Today;

        [ObservableProperty]
        private TimeCardDetails _timeCardDetails;

        [ObservableProperty]
        private bool _hasData;

        public RefreshObject RefreshObj { get; } = new RefreshObject();

        public ServiceMode ZallariaService { get; } = new ServiceMode();

        public ICommand CustomAttestationCommand { get; }

        public TimeCardDetailsViewModel(IAppUtil appUtil, IAuthenticatedApimClient apimClient, ILogger logger)
        {
            _appUtil = appUtil;
            _apimClient = apimClient;
            _logger = logger;
            CustomAttestationCommand = new AsyncRelayCommand(() => Shell.Current.GoToAsync("CustomAttestation",
                new Dictionary<string, object> { { "CustomAttestationDate", Date } }));
        }

        public override void ApplyQueryAttributes(IDictionary<string, object> query)
        {
            base.ApplyQueryAttributes(query);
            if (query.TryGetValue("Date", out var value) && value is DateTime date)
            {
                Date = date;
                _ = LoadData();
            }
        }

        public async Task LoadData()
        {
            RefreshObj.DataRefresh = true;
            try
            {
                var response = await _apimClient.CreateService<ITimeCardService>()
                    .GetEmployeeDailyTimeCard(_appUtil.SelectedClient.ClientId, _appUtil.SelectedClient.EmployeeUid ?? 0, Date.ToString("yyyy-MM-dd"));
                TimeCardDetails = response.IsSuccessStatusCode ? await ServiceHelper<TimeCardDetails>.ReadResponse(response) : null;
                HasData = TimeCardDetails != null;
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

        [RelayCommand]
        private async Task ReportMissedPunch() =>
            await Shell.Current.GoToAsync("MissedPunch", new Dictionary<string, object> { { "Date", Date } });

        [RelayCommand]
        private async Task AddDailyNote()
        {
            var note = new DailyNote
            {
                Date = Date,
                ClientId = _appUtil.SelectedClient.ClientId,
                EmployeeUid = _appUtil.SelectedClient.EmployeeUid ?? 0
            };
            try
            {
                // The day's saved note, when there is one, is the one edited.
                var response = await _apimClient.CreateService<ITimeCardService>()
                    .GetDailyNotes(_appUtil.SelectedClient.ClientId, _appUtil.SelectedClient.EmployeeUid ?? 0, Date.ToString("yyyy-MM-dd"));
                var saved = response.IsSuccessStatusCode ? await ServiceHelper<DailyNotesResponse>.ReadResponse(response) : null;
                note = saved?.EmployeeDailyNotes?.FirstOrDefault() ?? note;
            }
            catch (Exception e)
            {
                _logger.ReportException(e);
            }
            await Shell.Current.GoToAsync("ViewAddDailyNoteView", new Dictionary<string, object> { { "dailyNote", note } });
        }

        [RelayCommand]
        private async Task AddHours() =>
            await Shell.Current.GoToAsync("AddPunchOrHours", new Dictionary<string, object> { { "Date", Date } });

        [RelayCommand]
        private async Task CreateBulkPunch() => await Shell.Current.GoToAsync("CreateUniqueBulkPunches");

        [RelayCommand]
        private async Task EditInPunch(TimeCardDetails_Punch punch) => await EditPunch(punch);

        [RelayCommand]
        private async Task EditOutPunch(TimeCardDetails_Punch punch) => await EditPunch(punch);

        private async Task EditPunch(TimeCardDetails_Punch punch)
        {
            if (punch == null)
                return;
            await Shell.Current.GoToAsync("EmployeeAddEditPunchOrHours", new Dictionary<string, object> { { "Punch", punch }, { "Date", Date } });
        }
    }
}
