using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using DralaVan.Modules.ManageEmployees.Models;
using DralaVan.Modules.ManageEmployees.Services;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Models;
using DralaVan.Shared.Models.ManageEmployees;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;

namespace DralaVan.Modules.ManageEmployees.ViewModels
{
    /// <summary>
    /// The manager's team (MyTeam view): pages of the myteam call; a tapped member opens ManageEmployee.
    /// </summary>
    public partial class MyTeamViewModel : ViewModelBase
    {
        private readonly IAppUtil _appUtil;
        private readonly ILogger _logger;
        private readonly IManageEmployeeService _manageEmployeeService;
        private int _page;
        private bool _hasMorePages;

        [ObservableProperty] private ObservableCollection<MyTeamModel> _myTeam;
        [ObservableProperty] private bool _hasData;
        [ObservableProperty] private bool _isRefreshing;
        [ObservableProperty] private bool _isBusy;
        [ObservableProperty] private RefreshObject _refreshObj;

        public MyTeamViewModel(IAppUtil appUtil, ILogger logger, IAuthenticatedApimClient authenticatedApimClient)
        {
            _appUtil = appUtil;
            _logger = logger;
            _manageEmployeeService = authenticatedApimClient.CreateService<IManageEmployeeService>();
            RefreshObj = new RefreshObject { DataRefresh = false, IsNoRecordsTextVisible = true };
        }

        public async Task LoadData()
        {
            _page = 1;
            var team = await GetPage(_page);
            MyTeam = new ObservableCollection<MyTeamModel>(team ?? new List<MyTeamModel>());
            HasData = MyTeam.Any();
            RefreshObj.IsNoDataFound = team != null && !HasData;
            RefreshObj.DataRefresh = team == null;
        }

        [RelayCommand]
        private async Task Refresh()
        {
            IsRefreshing = true;
            await LoadData();
            IsRefreshing = false;
        }

        [RelayCommand]
        private async Task PopulateEmployeeListItems()
        {
            if (IsBusy || !_hasMorePages || MyTeam == null)
                return;
            IsBusy = true;
            var team = await GetPage(_page + 1);
            if (team != null && team.Any())
            {
                _page++;
                foreach (var member in team)
                    MyTeam.Add(member);
            }
            IsBusy = false;
        }

        [RelayCommand]
        private async Task GoToDetails(MyTeamModel member)
        {
            if (member == null)
                return;
            if (!await _appUtil.HasValidSession())
            {
                await _appUtil.ShowLoginPage();
                return;
            }
            var parameters = new Dictionary<string, object>
            {
                { "Employee", new EmployeeInfo { EmployeeUid = member.EmployeeUid, FirstName = member.FirstName, LastName = member.LastName } }
            };
            await Shell.Current.GoToAsync("ManageEmployee", parameters);
        }

        private async Task<List<MyTeamModel>> GetPage(int page)
        {
            try
            {
                var team = await _manageEmployeeService.GetMyTeam(Guid.Parse(_appUtil.TenantId), Guid.Parse(_appUtil.PersonId), page, new EmployeeSearchParams());
                _hasMorePages = team != null && team.Any();
                return team;
            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
                return null;
            }
        }
    }
}
