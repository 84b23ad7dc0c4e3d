using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using DralaVan.Modules.CompanyEngagement.Services;
using DralaVan.Modules.CompanyEngagement.Views;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Models.CompanyEngagement;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;

namespace DralaVan.Modules.CompanyEngagement.ViewModels;

/// <summary>A group's description and rules (GetSingleGroup), the way to its members and, for its owner, to editing it.</summary>
public partial class AboutGroupViewModel : ViewModelBase
{
    readonly IAuthenticatedApimClient _authenticatedApimClient;
    readonly IAppUtil _appUtil;
    readonly ILogger _logger;

    [ObservableProperty] GetAllGroupsResponse _group;

    public AboutGroupViewModel(IAuthenticatedApimClient authenticatedApimClient, IAppUtil appUtil, ILogger logger)
    {
        _authenticatedApimClient = authenticatedApimClient;
        _appUtil = appUtil;
        _logger = logger;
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
                .GetSingleGroup(_appUtil.SelectedClient.ClientId, Group.FeedId, true);
            if (response.IsSuccessStatusCode)
            {
                var group = await ServiceHelper<GetAllGroupsResponse>.ReadResponse(response);
                if (group != null)
                    Group = group;
            }
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
        }
    }

    [RelayCommand]
    async Task ViewMembers()
    {
        await Shell.Current.GoToAsync(Group?.IsOwner == true ? nameof(MembersControl) : nameof(Views.ViewMembers), new Dictionary<string, object> { { "Group", Group } });
    }

    [RelayCommand]
    async Task EditGroup()
    {
        await Shell.Current.GoToAsync(nameof(CreateGroup), new Dictionary<string, object> { { "CurrentGroup", Group }, { "IsEditing", true } });
    }
}
