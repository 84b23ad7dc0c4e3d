using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using DralaVan.Modules.CompanyEngagement.Models;
using DralaVan.Modules.CompanyEngagement.Services;
using DralaVan.Modules.CompanyEngagement.Views;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Models.CompanyEngagement;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;

namespace DralaVan.Modules.CompanyEngagement.ViewModels;

/// <summary>
/// A group's members (GetSingleGroupMembers): ViewMembers lists them, MembersControl (the owner's)
/// also leads to adding and removing members.
/// </summary>
public partial class ViewMembersViewModel : ViewModelBase
{
    readonly IAuthenticatedApimClient _authenticatedApimClient;
    readonly IAppUtil _appUtil;
    readonly ILogger _logger;

    [ObservableProperty] GetAllGroupsResponse _group;
    [ObservableProperty] ObservableCollection<User> _members = new();
    [ObservableProperty] bool _hasData;

    public ViewMembersViewModel(IAuthenticatedApimClient authenticatedApimClient, IAppUtil appUtil, ILogger logger)
    {
        _authenticatedApimClient = authenticatedApimClient;
        _appUtil = appUtil;
        _logger = logger;
        RefreshObj = new RefreshObject { DataRefresh = false, IsNoRecordsTextVisible = true };
    }

    public override void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        base.ApplyQueryAttributes(query);
        if (query.TryGetValue("Group", out var group) && group is GetAllGroupsResponse g)
            Group = g;
    }

    public async Task Load()
    {
        if (Group == null)
            return;
        try
        {
            var response = await _authenticatedApimClient.CreateService<ICompanyEngagementService>()
                .GetSingleGroupMembers(_appUtil.SelectedClient.ClientId, Group.FeedId, null, 500, 1);
            if (!response.IsSuccessStatusCode)
            {
                RefreshObj.IsNoRecordsTextVisible = false;
                RefreshObj.DataRefresh = true;
                return;
            }
            var members = await ServiceHelper<PagedResponse<User>>.ReadResponse(response);
            Members = new ObservableCollection<User>(members?.PagedResults ?? new List<User>());
            HasData = Members.Count > 0;
            RefreshObj.IsNoRecordsTextVisible = false;
            RefreshObj.IsNoDataFound = !HasData;
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
            RefreshObj.IsNoRecordsTextVisible = false;
            RefreshObj.DataRefresh = true;
        }
    }

    /// <summary>The owner changes the members: the picker starts from the current ones.</summary>
    [RelayCommand]
    async Task EditMembers()
    {
        await Shell.Current.GoToAsync(nameof(AddGroupMembers), new Dictionary<string, object>
        {
            { "CurrentGroup", Group }, { "IsEditing", true }, { "ExistingMembers", Members.ToList() }
        });
    }
}
