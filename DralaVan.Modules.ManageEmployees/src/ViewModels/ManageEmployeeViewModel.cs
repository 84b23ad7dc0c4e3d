using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using DralaVan.Modules.ManageEmployees.Helpers;
using DralaVan.Modules.ManageEmployees.Services;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.ManageEmployees.Models;
using DralaVan.Shared.Models.ManageEmployees;
using DralaVan.Shared.Models.Pay;
using DralaVan.Shared.Models.TimeOff;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;

namespace DralaVan.Modules.ManageEmployees.ViewModels
{
    /// <summary>
    /// The ManageEmployee page: one employee ("Employee", an EmployeeInfo) with its summary, time
    /// card and time off tabs. The summary tab binds Summary, the time card tab TimeCard; the time off tab binds this view model.
    /// </summary>
    public partial class ManageEmployeeViewModel : ViewModelBase
    {
        public const string SummaryTab = "Summary";
        public const string TimeCardTab = "TimeCard";
        public const string TimeOffTab = "TimeOff";

        private readonly IAppUtil _appUtil;
        private readonly ILogger _logger;
        private readonly IManageEmployeeService _manageEmployeeService;

        [ObservableProperty] private EmployeeInfo _employeeInfo;
        [ObservableProperty] private string _selectedTab = SummaryTab;
        [ObservableProperty] private ManageEmployeeSummaryViewModel _summary;
        [ObservableProperty] private ManageEmployeeTimeCardViewModel _timeCard;

        // time off tab
        [ObservableProperty] private RefreshObject _refreshObj;
        [ObservableProperty] private bool _hasTimeOffData;
        [ObservableProperty] private ObservableCollection<ManageTimeOffRequest> _pendingRequests;
        [ObservableProperty] private ObservableCollection<ManageTimeOffRequest> _approvedRequests;
        [ObservableProperty] private bool _hasPendingRequests;
        [ObservableProperty] private bool _hasApprovedRequests;
        [ObservableProperty] private string _pendingRequestsHeader;
        [ObservableProperty] private string _approvedRequestsHeader;

        public bool IsSummaryVisible => SelectedTab == SummaryTab;
        public bool IsTimeCardVisible => SelectedTab == TimeCardTab;
        public bool IsTimeOffVisible => SelectedTab == TimeOffTab;

        public ManageEmployeeViewModel(IAppUtil appUtil, ILogger logger, IAuthenticatedApimClient authenticatedApimClient)
        {
            _appUtil = appUtil;
            _logger = logger;
            _manageEmployeeService = authenticatedApimClient.CreateService<IManageEmployeeService>();
            Summary = new ManageEmployeeSummaryViewModel(this);
            TimeCard = new ManageEmployeeTimeCardViewModel(this, _manageEmployeeService, appUtil, logger);
            RefreshObj = new RefreshObject { DataRefresh = false, IsNoRecordsTextVisible = true };
        }

        public override async void ApplyQueryAttributes(IDictionary<string, object> query)
        {
            base.ApplyQueryAttributes(query);
            if (query.TryGetValue("Employee", out var employee) && employee is EmployeeInfo employeeInfo)
            {
                EmployeeInfo = employeeInfo;
                SelectedTab = SummaryTab;
                await LoadData();
            }
        }

        partial void OnSelectedTabChanged(string value)
        {
            OnPropertyChanged(nameof(IsSummaryVisible));
            OnPropertyChanged(nameof(IsTimeCardVisible));
            OnPropertyChanged(nameof(IsTimeOffVisible));
        }

        [RelayCommand]
        private void SelectTab(string tab) => SelectedTab = tab;

        public async Task LoadData()
        {
            await Task.WhenAll(LoadProfile(), LoadPayrates(), LoadTimeOff(), TimeCard.LoadData());
        }

        private async Task LoadProfile()
        {
            try
            {
                Summary.Profile = await _manageEmployeeService.GetManageEmployeeProfileAsync(_appUtil.SelectedClient.ClientId.ToString(), EmployeeInfo.EmployeeUid.ToString());
            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
            }
        }

        private async Task LoadPayrates()
        {
            try
            {
                Summary.HasPayrates = false;
                var response = await _manageEmployeeService.GetPayrates(_appUtil.SelectedClient.CompanyId, _appUtil.SelectedClient.ClientId, EmployeeInfo.EmployeeUid);
                if (!response.IsSuccessStatusCode)
                    return;
                var payrates = await ServiceHelper<List<Payrate>>.ReadResponse(response);
                Summary.MyPayrates = new ObservableCollection<Payrate>(payrates ?? new List<Payrate>());
                Summary.HasPayrates = Summary.MyPayrates.Any();
            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
            }
        }

        private async Task LoadTimeOff()
        {
            try
            {
                var requests = (await _manageEmployeeService.GetManagerTimeOffRequestsNoCache(_appUtil.SelectedClient.ClientId))
                    ?.Where(x => x.FirstName == EmployeeInfo.FirstName && x.LastName == EmployeeInfo.LastName).ToList() ?? new List<ManageTimeOffRequest>();
                PendingRequests = new(requests.Where(x => x.StatusCode == "Pending"));
                ApprovedRequests = new(requests.Where(x => x.StatusCode == "Approved"));
                HasPendingRequests = PendingRequests.Any();
                HasApprovedRequests = ApprovedRequests.Any();
                PendingRequestsHeader = $"{TextHelper.GetText("PendingRequests")} ({PendingRequests.Count})";
                ApprovedRequestsHeader = $"{TextHelper.GetText("ApprovedRequests")} ({ApprovedRequests.Count})";
                HasTimeOffData = true;
            }
            catch (Exception ex)
            {
                HasTimeOffData = false;
                RefreshObj.DataRefresh = true;
                _logger.ReportException(ex);
            }
        }

        [RelayCommand]
        private async Task ShowDetails(ManageTimeOffRequest request)
        {
            if (!await _appUtil.HasValidSession())
            {
                await _appUtil.ShowLoginPage();
                return;
            }
            await Shell.Current.GoToAsync("ManageTimeOffDetail", new Dictionary<string, object> { { "TimeOffRequest", request } });
        }

        [RelayCommand]
        private async Task RecordAbsence()
        {
            await Shell.Current.GoToAsync("RequestTimeOff");
        }
    }
}
