using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using DralaVan.Modules.CompanyEngagement.Helpers;
using DralaVan.Modules.CompanyEngagement.Models;
using DralaVan.Modules.CompanyEngagement.Services;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Models.CompanyEngagement;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;

namespace DralaVan.Modules.CompanyEngagement.ViewModels;

/// <summary>
/// The members picked for a group, with the manager's direct reports as one choice; Create sends
/// the new group (AddGroup), Save an existing group's changed members (UpdateGroupMembers).
/// </summary>
public partial class SelectedGroupMembersViewModel : ViewModelBase
{
    readonly IAuthenticatedApimClient _authenticatedApimClient;
    readonly IAppUtil _appUtil;
    readonly ILogger _logger;
    readonly IAlertsHelper _alertsHelper;
    List<MemberDetails> _selected = new();
    List<MemberDetails> _allGroupMembers = new();
    List<User> _existingMembers = new();

    [ObservableProperty] GetAllGroupsResponse _currentGroup;
    [ObservableProperty] bool _isEditing;
    [ObservableProperty] ObservableCollection<MemberDetails> _groupMembers = new();
    [ObservableProperty] List<MemberDetails> _directReportMembers = new();
    [ObservableProperty] bool _isDirectReportSelected;
    [ObservableProperty] bool _hasNoSearchResults;
    [ObservableProperty] bool _isCreateOrSaveEnabled;

    public SelectedGroupMembersViewModel(IAuthenticatedApimClient authenticatedApimClient, IAppUtil appUtil, ILogger logger, IAlertsHelper alertsHelper)
    {
        _authenticatedApimClient = authenticatedApimClient;
        _appUtil = appUtil;
        _logger = logger;
        _alertsHelper = alertsHelper;
    }

    public override void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        base.ApplyQueryAttributes(query);
        if (!query.TryGetValue("CurrentGroup", out var group) || group is not GetAllGroupsResponse g)
            return;
        CurrentGroup = g;
        IsEditing = query.TryGetValue("IsEditing", out var editing) && editing is true;
        _existingMembers = query.TryGetValue("ExistingMembers", out var existing) && existing is List<User> e ? e : new List<User>();
        _selected = query.TryGetValue("SelectedMembers", out var selected) && selected is List<MemberDetails> s ? s : new List<MemberDetails>();
        _allGroupMembers = query.TryGetValue("AllGroupMembers", out var all) && all is List<MemberDetails> a ? a : new List<MemberDetails>();
        DirectReportMembers = _allGroupMembers.Where(m => m.IsDirectReport).ToList();
        GroupMembers = new ObservableCollection<MemberDetails>(_selected);
        IsCreateOrSaveEnabled = _selected.Count > 0;
    }

    [RelayCommand]
    async Task GoBackCmd() => await GoBack();

    [RelayCommand]
    void SearchTextChanged(object args)
    {
        var text = args as string ?? (args as TextChangedEventArgs)?.NewTextValue;
        GroupMembers = string.IsNullOrEmpty(text)
            ? new ObservableCollection<MemberDetails>(_selected)
            : new ObservableCollection<MemberDetails>(_selected.Where(m => m.FullName?.Contains(text, StringComparison.OrdinalIgnoreCase) == true));
        HasNoSearchResults = !string.IsNullOrEmpty(text) && GroupMembers.Count == 0;
    }

    [RelayCommand]
    void DirectReportTapped() => IsDirectReportSelected = !IsDirectReportSelected;

    /// <summary>A tapped member is taken off the selection.</summary>
    [RelayCommand]
    void MemberTapped(MemberDetails member)
    {
        if (member == null)
            return;
        _selected.Remove(member);
        GroupMembers.Remove(member);
        IsCreateOrSaveEnabled = _selected.Count > 0;
    }

    [RelayCommand]
    async Task CreateOrSave()
    {
        if (!IsCreateOrSaveEnabled)
            return;
        try
        {
            IsBusy = true;
            var service = _authenticatedApimClient.CreateService<ICompanyEngagementService>();
            var clientId = _appUtil.SelectedClient.ClientId;
            var companyId = _appUtil.SelectedClient.CompanyId;
            HttpResponseMessage response;
            if (IsEditing)
            {
                var request = AddGroupRequestHelper.GetUpdateMemberRequest(_existingMembers, _selected, _allGroupMembers, IsDirectReportSelected);
                response = await service.UpdateGroupMembers(request, companyId, clientId, CurrentGroup.FeedId);
            }
            else
            {
                var ignoredDirectReports = DirectReportMembers.Where(m => !_selected.Contains(m)).Select(m => m.UserId).ToList();
                var request = AddGroupRequestHelper.GetAddGroupRequest(CurrentGroup, clientId, companyId, _selected.Select(m => m.UserId).ToList(), IsDirectReportSelected, ignoredDirectReports);
                response = await service.AddGroup(request, clientId);
            }
            if (response.IsSuccessStatusCode)
            {
                // Back past the picker (and, for a new group, past its details) to where it started.
                await Shell.Current.GoToAsync(IsEditing ? "../.." : "../../..");
                return;
            }
            await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("Error"), TextHelper.GetText("UnknownError"), TextHelper.GetText("Ok"));
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
        }
        finally
        {
            IsBusy = false;
        }
    }
}
