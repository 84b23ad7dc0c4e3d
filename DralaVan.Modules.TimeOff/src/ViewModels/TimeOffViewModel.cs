using System.Collections.ObjectModel;
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using DralaVan.Modules.TimeOff.Models;
using DralaVan.Modules.TimeOff.Services;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Interfaces;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Models.TimeOff;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;

namespace DralaVan.Modules.TimeOff.ViewModels;

/// <summary>
/// The employee's time off screen: benefit balances and the employee's own requests.
/// </summary>
public partial class TimeOffViewModel : ViewModelBase
{
    private readonly IMobileAuthHcmClient _mobileAuthHcmClient;
    private readonly IAuthenticatedApimClient _authenticatedApimClient;
    private readonly IAppUtil _appUtil;
    private readonly ILogger _logger;
    private readonly IMapper<AccrualBalancesModel, TimeOffAccrualDetails> _accrualBalancesMapper;
    private readonly IMapper<TimeOffRequestSummaryForEmployee, TimeOffRequestsModel> _requestSummaryMapper;

    [ObservableProperty]
    private bool _hasBenefitBalancesData;

    [ObservableProperty]
    private RefreshObject _refreshObj = new RefreshObject { DataRefresh = true, IsNoRecordsTextVisible = false };

    [ObservableProperty]
    private bool _hasCreateTimeOff = true;

    [ObservableProperty]
    private bool _hasTimeOffPolicies;

    [ObservableProperty]
    private List<TimeOffAccrualDetails> _benefits;

    [ObservableProperty]
    private int _timeOffRequestsCount;

    [ObservableProperty]
    private bool _hasTORData;

    [ObservableProperty]
    private RefreshObject _tORRefreshObj = new RefreshObject { DataRefresh = true, IsNoRecordsTextVisible = false };

    [ObservableProperty]
    private bool _isRefreshing;

    [ObservableProperty]
    private ObservableCollection<TimeOffRequestsModel> _timeOffRequests;

    public ICommand RefreshCommand { get; }

    public TimeOffViewModel(
        IMobileAuthHcmClient mobileAuthHcmClient,
        IAuthenticatedApimClient authenticatedApimClient,
        IAppUtil appUtil,
        ILogger logger,
        IMapper<AccrualBalancesModel, TimeOffAccrualDetails> accrualBalancesMapper,
        IMapper<TimeOffRequestSummaryForEmployee, TimeOffRequestsModel> requestSummaryMapper)
    {
        _mobileAuthHcmClient = mobileAuthHcmClient;
        _authenticatedApimClient = authenticatedApimClient;
        _appUtil = appUtil;
        _logger = logger;
        _accrualBalancesMapper = accrualBalancesMapper;
        _requestSummaryMapper = requestSummaryMapper;
        RefreshCommand = new Command(async () =>
        {
            IsRefreshing = true;
            await LoadTimeOffRequestsAsync();
            IsRefreshing = false;
        });
    }

    public async Task OnAppearingAsync()
    {
        await LoadBalancesAsync();
        await LoadTimeOffRequestsAsync();
    }

    private async Task LoadBalancesAsync()
    {
        RefreshObj = new RefreshObject { DataRefresh = true, IsNoRecordsTextVisible = false };
        try
        {
            var client = _appUtil.SelectedClient;
            if (!_appUtil.HasAccrualsLoaded)
            {
                var response = await _authenticatedApimClient.CreateService<ITimeOff>().HasAccruals(client.ClientId);
                _appUtil.HasAccruals = response.IsSuccessStatusCode && await ServiceHelper<bool>.ReadResponse(response);
                _appUtil.HasAccrualsLoaded = true;
            }

            TimeOffAccrualModel accruals;
            if (_appUtil.HasAccruals)
            {
                var employeeId = EmployeeIdHelper.NewGuid(client.EmployeeUid, client.ClientId);
                var balances = await _authenticatedApimClient.CreateService<ITimeOff>().GetAccrualBalancesForEmployee(client.ClientId, employeeId);
                _appUtil.AccrualBalances = balances;
                accruals = new TimeOffAccrualModel
                {
                    Balances = (balances ?? new List<AccrualBalancesModel>()).Select(x => _accrualBalancesMapper.Map(x)).ToArray()
                };
            }
            else
            {
                accruals = await _mobileAuthHcmClient.CreateService<ITimeOff>().GetTimeOffAccrualBalances(client.ClientId, client.EmployeeUid.Value);
            }

            _appUtil.TimeOffAccruals = accruals;
            Benefits = accruals?.Balances?.ToList() ?? new List<TimeOffAccrualDetails>();
            HasTimeOffPolicies = Benefits.Any();
            HasBenefitBalancesData = true;
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
            HasBenefitBalancesData = false;
            RefreshObj = new RefreshObject { DataRefresh = false, IsNoRecordsTextVisible = true };
        }
    }

    private async Task LoadTimeOffRequestsAsync()
    {
        TORRefreshObj = new RefreshObject { DataRefresh = true, IsNoRecordsTextVisible = false };
        try
        {
            var client = _appUtil.SelectedClient;
            List<TimeOffRequestsModel> requests;
            if (_appUtil.HasAccruals)
            {
                var response = await _authenticatedApimClient.CreateService<ITimeOff>().GetTimeOffRequestsForEmployee(client.ClientId, client.EmployeeUid.Value);
                var summaries = response.IsSuccessStatusCode
                    ? await ServiceHelper<List<TimeOffRequestSummaryForEmployee>>.ReadResponse(response)
                    : null;
                requests = (summaries ?? new List<TimeOffRequestSummaryForEmployee>()).Select(x => _requestSummaryMapper.Map(x)).ToList();
            }
            else
            {
                requests = await _mobileAuthHcmClient.CreateService<ITimeOff>().RetrieveTimeOffRequests(client.ClientId, client.EmployeeUid.Value) ?? new List<TimeOffRequestsModel>();
            }

            foreach (var request in requests)
            {
                request.BenefitCodeFormatted ??= request.BenefitCode;
            }

            TimeOffRequests = new ObservableCollection<TimeOffRequestsModel>(requests.OrderByDescending(r => r.FromDate));
            TimeOffRequestsCount = TimeOffRequests.Count;
            HasTORData = TimeOffRequests.Any();
            if (!HasTORData)
            {
                TORRefreshObj = new RefreshObject { DataRefresh = false, IsNoRecordsTextVisible = true, IsNoDataFound = true };
            }
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
            HasTORData = false;
            TORRefreshObj = new RefreshObject { DataRefresh = false, IsNoRecordsTextVisible = true };
        }
    }

    [RelayCommand]
    private async Task RequestTimeOff()
    {
        await Shell.Current.GoToAsync("RequestTimeOff");
    }

    [RelayCommand]
    private async Task NavigateToDetail(TimeOffRequestsModel timeOffRequest)
    {
        if (timeOffRequest is null)
        {
            return;
        }

        await Shell.Current.GoToAsync("TimeOffDetail", new Dictionary<string, object>
        {
            { "TimeOffRequest", timeOffRequest }
        });
    }
}
