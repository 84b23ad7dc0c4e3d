using System.Collections.ObjectModel;
using System.Net;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using DralaVan.Modules.GroupPunch.Models;
using DralaVan.Modules.GroupPunch.Services;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;

namespace DralaVan.Modules.GroupPunch.ViewModels;

/// <summary>
/// Group punch start (the dashboard's crew-clocking tile): the client's punch groups; a group
/// opens SubmitGroupPunchTabs with its employees, New group opens AddGroup, Recent punches opens
/// RecentPunches.
/// </summary>
public partial class AddGroupPunchViewModel : ViewModelBase
{
    readonly IAppUtil _appUtil;
    readonly ILogger _logger;
    readonly IAuthenticatedApimClient _authenticatedApimClient;

    [ObservableProperty]
    private ObservableCollection<PunchGroup> _groups = new();

    [ObservableProperty]
    private bool _hasData;

    public AddGroupPunchViewModel(IAppUtil appUtil, IAuthenticatedApimClient authenticatedApimClient, ILogger logger)
    {
        _appUtil = appUtil;
        _authenticatedApimClient = authenticatedApimClient;
        _logger = logger;
        HasBackButton = true;
        RefreshObj = new RefreshObject { IsNoRecordsTextVisible = true };
    }

    public async Task LoadGroups()
    {
        try
        {
            if (!await _appUtil.HasValidSession())
            {
                await _appUtil.ShowLoginPage();
                return;
            }

            var response = await _authenticatedApimClient.CreateService<IGroupPunch>().GetPunchGroups(_appUtil.SelectedClient.ClientId);
            var groups = response.StatusCode == HttpStatusCode.OK ? await ServiceHelper<List<PunchGroup>>.ReadResponse(response) : null;
            Groups = new ObservableCollection<PunchGroup>(groups ?? new List<PunchGroup>());
            HasData = Groups.Any();
            RefreshObj.IsNoRecordsTextVisible = !HasData;
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
        }
    }

    [RelayCommand]
    private async Task SelectGroup(PunchGroup group)
    {
        await Shell.Current.GoToAsync("SubmitGroupPunchTabs", new Dictionary<string, object> { { "SelectedGroup", group } });
    }

    [RelayCommand]
    private async Task DeleteGroup(PunchGroup group)
    {
        try
        {
            var response = await _authenticatedApimClient.CreateService<IGroupPunch>().DeleteGroup(_appUtil.SelectedClient.ClientId, group.GroupId);
            if (response.StatusCode == HttpStatusCode.OK)
                Groups.Remove(group);
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
        }
    }

    [RelayCommand]
    private async Task AddGroup()
    {
        await Shell.Current.GoToAsync("AddGroup");
    }

    [RelayCommand]
    private async Task RecentPunches()
    {
        await Shell.Current.GoToAsync("RecentPunches");
    }
}
