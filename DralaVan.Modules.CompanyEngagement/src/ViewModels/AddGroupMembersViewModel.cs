using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using DralaVan.Modules.CompanyEngagement.Helpers;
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
/// Picking a group's members from the company's users (GetGroupMembers, page by page, searchable);
/// Next goes on to the selection ("CurrentGroup", "IsEditing" and the group's "ExistingMembers").
/// </summary>
public partial class AddGroupMembersViewModel : ViewModelBase
{
    const int PageSize = 50;
    readonly IAuthenticatedApimClient _authenticatedApimClient;
    readonly IAppUtil _appUtil;
    readonly ILogger _logger;
    int _pageNumber = 1;
    bool _hasMore;
    readonly List<MemberDetails> _selected = new();

    [ObservableProperty] GetAllGroupsResponse _currentGroup;
    [ObservableProperty] bool _isEditing;
    [ObservableProperty] List<User> _existingMembers = new();
    [ObservableProperty] ObservableCollection<MemberDetails> _groupMembers = new();
    [ObservableProperty] MemberDetails _selectedMember;
    [ObservableProperty] bool _hasGroupMembers;
    [ObservableProperty] bool _isVisibleSelectedMembers;
    [ObservableProperty] string _selectedMembersText;
    [ObservableProperty] bool _isCreateOrSaveEnabled;
    [ObservableProperty] string _searchText;
    [ObservableProperty] bool _isVisibleDirectReport;
    [ObservableProperty] bool _isRefreshing;
    [ObservableProperty] bool _hasNoSearchResults;

    public AddGroupMembersViewModel(IAuthenticatedApimClient authenticatedApimClient, IAppUtil appUtil, ILogger logger)
    {
        _authenticatedApimClient = authenticatedApimClient;
        _appUtil = appUtil;
        _logger = logger;
        RefreshObj = new RefreshObject { DataRefresh = false, IsNoRecordsTextVisible = true };
    }

    public override void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        base.ApplyQueryAttributes(query);
        if (query.TryGetValue("CurrentGroup", out var group) && group is GetAllGroupsResponse g)
        {
            CurrentGroup = g;
            IsEditing = query.TryGetValue("IsEditing", out var editing) && editing is true;
            ExistingMembers = query.TryGetValue("ExistingMembers", out var members) && members is List<User> list ? list : new List<User>();
            _selected.Clear();
        }
    }

    public async Task Initialize()
    {
        _pageNumber = 1;
        await Load(true);
    }

    public void OnNavigatedTo() => UpdateSelection();

    public async void LoadOnDemandData()
    {
        if (!_hasMore)
            return;
        _pageNumber++;
        await Load(false);
    }

    [RelayCommand]
    async Task Refresh()
    {
        await Initialize();
        IsRefreshing = false;
    }

    [RelayCommand]
    async Task SearchTextChanged()
    {
        await Initialize();
        HasNoSearchResults = !string.IsNullOrEmpty(SearchText) && GroupMembers.Count == 0;
    }

    async Task Load(bool first)
    {
        try
        {
            IsBusy = true;
            var response = await _authenticatedApimClient.CreateService<ICompanyEngagementService>().GetGroupMembers(
                _appUtil.SelectedClient.ClientId, _appUtil.SelectedClient.CompanyId, string.IsNullOrEmpty(SearchText) ? null : SearchText, _pageNumber, PageSize, false);
            if (!response.IsSuccessStatusCode)
            {
                RefreshObj.IsNoRecordsTextVisible = false;
                RefreshObj.DataRefresh = true;
                return;
            }
            var page = (await ServiceHelper<PagedResponse<MemberDetails>>.ReadResponse(response))?.PagedResults ?? new List<MemberDetails>();
            _hasMore = page.Count == PageSize;
            foreach (var member in page)
            {
                // A member already picked (or already in the group) shows as selected.
                member.IsSelected = _selected.Any(s => s.UserId == member.UserId)
                    || ExistingMembers.Any(e => e.userId == member.UserId.ToString()) && !_removed.Contains(member.UserId);
                if (member.IsSelected && !_selected.Any(s => s.UserId == member.UserId))
                    _selected.Add(member);
            }
            if (first)
                GroupMembers = new ObservableCollection<MemberDetails>(page);
            else
                foreach (var member in page)
                    GroupMembers.Add(member);
            HasGroupMembers = GroupMembers.Count > 0;
            IsVisibleDirectReport = GroupMembers.Any(m => m.IsDirectReport);
            RefreshObj.IsNoRecordsTextVisible = false;
            UpdateSelection();
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
            RefreshObj.IsNoRecordsTextVisible = false;
            RefreshObj.DataRefresh = true;
        }
        finally
        {
            IsBusy = false;
        }
    }

    readonly HashSet<Guid> _removed = new();

    /// <summary>A tapped person is picked, or unpicked when already picked.</summary>
    partial void OnSelectedMemberChanged(MemberDetails value)
    {
        if (value == null)
            return;
        value.IsSelected = !value.IsSelected;
        if (value.IsSelected)
        {
            _selected.Add(value);
            _removed.Remove(value.UserId);
        }
        else
        {
            _selected.RemoveAll(s => s.UserId == value.UserId);
            _removed.Add(value.UserId);
        }
        UpdateSelection();
        SelectedMember = null;
    }

    void UpdateSelection()
    {
        IsVisibleSelectedMembers = _selected.Count > 0;
        SelectedMembersText = TextHelper.GetText("SelectedMembersCount").Replace("{0}", _selected.Count.ToString());
        IsCreateOrSaveEnabled = _selected.Count > 0;
    }

    [RelayCommand]
    async Task CreateOrSave()
    {
        if (!IsCreateOrSaveEnabled)
            return;
        await Shell.Current.GoToAsync(nameof(SelectedGroupMembers), new Dictionary<string, object>
        {
            { "CurrentGroup", CurrentGroup }, { "IsEditing", IsEditing }, { "ExistingMembers", ExistingMembers },
            { "SelectedMembers", _selected.ToList() }, { "AllGroupMembers", GroupMembers.ToList() }
        });
    }
}
