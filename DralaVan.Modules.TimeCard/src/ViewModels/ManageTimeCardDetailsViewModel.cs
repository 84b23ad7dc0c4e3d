using CommunityToolkit.Mvvm.ComponentModel;
using DralaVan.Modules.TimeCard.Models;
using DralaVan.Modules.TimeCard.Services;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Models.ManageEmployees;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;

namespace DralaVan.Modules.TimeCard.ViewModels
{
    /// <summary>
    /// The manager's view of one day ("Date", default today) of an employee's ("Employee") time
    /// card: punches, hours and pay (dailytimecarddetail).
    /// </summary>
    public partial class ManageTimeCardDetailsViewModel : ViewModelBase
    {
        private readonly IAppUtil _appUtil;
        private readonly IAuthenticatedApimClient _apimClient;
        private readonly ILogger _logger;

        [ObservableProperty]
        private EmployeeInfo _employeeInfo;

        [ObservableProperty]
        private DateTime _date = DateTime.Today;

        [ObservableProperty]
        private TimeCardDetails _timeCardDetails;

        [ObservableProperty]
        private bool _hasData;

        public RefreshObject RefreshObj { get; } = new RefreshObject();

        public ManageTimeCardDetailsViewModel(IAppUtil appUtil, IAuthenticatedApimClient apimClient, ILogger logger)
        {
            _appUtil = appUtil;
            _apimClient = apimClient;
            _logger = logger;
        }

        public override void ApplyQueryAttributes(IDictionary<string, object> query)
        {
            base.ApplyQueryAttributes(query);
            if (query.TryGetValue("Date", out var date) && date is DateTime day)
                Date = day;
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
            RefreshObj.DataRefresh = true;
            try
            {
                var response = await _apimClient.CreateService<ITimeCardService>()
                    .GetEmployeeDailyTimeCard(_appUtil.SelectedClient.ClientId, EmployeeInfo.EmployeeUid, Date.ToString("yyyy-MM-dd"));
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
    }
}
