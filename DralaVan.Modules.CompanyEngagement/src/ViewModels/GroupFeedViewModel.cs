using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using DralaVan.Modules.CompanyEngagement.Helpers;
using DralaVan.Modules.CompanyEngagement.Services;
using DralaVan.Modules.CompanyEngagement.Views;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Models.CompanyEngagement;
using DralaVan.Shared.PlatformInterfaces;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;

namespace DralaVan.Modules.CompanyEngagement.ViewModels;

/// <summary>
/// One group's feed ("Group", or "ArchivedGroup" from the archived groups list): its posts page by
/// page, its options (about, members, archive, leave) and, for an archived group, the way back.
/// </summary>
public partial class GroupFeedViewModel : ViewModelBase
{
    const int PageSize = 10;
    readonly IAuthenticatedApimClient _authenticatedApimClient;
    readonly IAppUtil _appUtil;
    readonly ILogger _logger;
    readonly IAlertsHelper _alertsHelper;
    readonly IFeedPostViewModel _feedPostViewModel;
    int _pageNumber = 1;
    bool _hasMore;

    [ObservableProperty] GetAllGroupsResponse _group;
    [ObservableProperty] string _groupTitle;
    [ObservableProperty] string _addIcon;
    [ObservableProperty] bool _hasData;
    [ObservableProperty] bool _isRefreshing;
    [ObservableProperty] bool _isArchivedGroup;
    [ObservableProperty] ObservableCollection<FeedPost> _feedPost = new();
    [ObservableProperty] FeedPost _selectedPost;

    public Command<object> SelectedPostChangedCommand => _feedPostViewModel.SelectedPostChanged;

    public GroupFeedViewModel(IAuthenticatedApimClient authenticatedApimClient, IAppUtil appUtil, ILogger logger, IAlertsHelper alertsHelper, IFeedPostViewModel feedPostViewModel)
    {
        _authenticatedApimClient = authenticatedApimClient;
        _appUtil = appUtil;
        _logger = logger;
        _alertsHelper = alertsHelper;
        _feedPostViewModel = feedPostViewModel;
        RefreshObj = new RefreshObject { DataRefresh = false, IsNoRecordsTextVisible = true };
    }

    public override void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        base.ApplyQueryAttributes(query);
        if (query.TryGetValue("ArchivedGroup", out var archived) && archived is GetAllGroupsResponse archivedGroup)
        {
            Group = archivedGroup;
            IsArchivedGroup = true;
        }
        else if (query.TryGetValue("Group", out var group) && group is GetAllGroupsResponse activeGroup)
        {
            Group = activeGroup;
            IsArchivedGroup = false;
        }
    }

    public void Initialize()
    {
        GroupTitle = Group?.Name;
        // Posting is offered only in an active group whose permissions allow it.
        AddIcon = !IsArchivedGroup && (Group?.permissions?.canCreatePost ?? true) ? "ico_plus.svg" : null;
    }

    public async void OnNavigatedTo()
    {
        await Refresh();
    }

    [RelayCommand]
    async Task Refresh()
    {
        _pageNumber = 1;
        await LoadPage(true);
        IsRefreshing = false;
    }

    public async void LoadMore()
    {
        if (!_hasMore)
            return;
        _pageNumber++;
        await LoadPage(false);
    }

    async Task LoadPage(bool first)
    {
        if (Group == null)
            return;
        try
        {
            var response = await _authenticatedApimClient.CreateService<ICompanyEngagementService>()
                .GetFeed(_appUtil.SelectedClient.ClientId, Group.FeedId, null, _pageNumber, PageSize, IsArchivedGroup, true);
            if (!response.IsSuccessStatusCode)
            {
                RefreshObj.IsNoRecordsTextVisible = false;
                RefreshObj.DataRefresh = true;
                return;
            }
            var posts = await ServiceHelper<FeedPosts>.ReadResponse(response);
            var page = _feedPostViewModel.PopulatePostsDataModel(posts?.Posts ?? new List<FeedPost>(), IsArchivedGroup);
            _hasMore = page.Count == PageSize;
            if (first)
                FeedPost = new ObservableCollection<FeedPost>(page);
            else
                foreach (var post in page)
                    FeedPost.Add(post);
            HasData = FeedPost.Count > 0;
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

    /// <summary>The header's plus: a new post in this group.</summary>
    [RelayCommand]
    async Task ActionAdditional()
    {
        await Shell.Current.GoToAsync(nameof(CreateEditFeedPost), new Dictionary<string, object> { { "IsEdit", false }, { "ArchivedGroup", false }, { "Group", Group } });
    }

    /// <summary>The header's kebab: the group's options.</summary>
    [RelayCommand]
    async Task ActionMain()
    {
        var options = new List<string> { TextHelper.GetText("AboutGroup"), TextHelper.GetText("ViewMembers") };
        if (Group?.IsOwner == true)
            options.Add(IsArchivedGroup ? TextHelper.GetText("UnArchive") : TextHelper.GetText("ArchiveGroup"));
        else if (!IsArchivedGroup)
            options.Add(TextHelper.GetText("LeaveGroup"));
        var action = await Application.Current.MainPage.DisplayActionSheet(null, ResourceHelper.GetText("Cancel"), null, options.ToArray());
        if (action == TextHelper.GetText("AboutGroup"))
            await Shell.Current.GoToAsync(nameof(AboutGroup), new Dictionary<string, object> { { "Group", Group } });
        else if (action == TextHelper.GetText("ViewMembers"))
            await Shell.Current.GoToAsync(Group?.IsOwner == true ? nameof(MembersControl) : nameof(ViewMembers), new Dictionary<string, object> { { "Group", Group } });
        else if (action == TextHelper.GetText("ArchiveGroup"))
            await SetArchived(true);
        else if (action == TextHelper.GetText("UnArchive"))
            await SetArchived(false);
        else if (action == TextHelper.GetText("LeaveGroup"))
            await Leave();
    }

    [RelayCommand]
    async Task UnArchive()
    {
        await SetArchived(false);
    }

    async Task SetArchived(bool archived)
    {
        try
        {
            var response = await _authenticatedApimClient.CreateService<ICompanyEngagementService>()
                .ArchiveGroup(_appUtil.SelectedClient.ClientId, Group.FeedId, archived);
            if (response.IsSuccessStatusCode)
            {
                await GoBackAndRefresh();
                return;
            }
            await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("Error"), TextHelper.GetText("UnknownError"), TextHelper.GetText("Ok"));
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
        }
    }

    async Task Leave()
    {
        try
        {
            var response = await _authenticatedApimClient.CreateService<ICompanyEngagementService>()
                .LeaveGroup(_appUtil.SelectedClient.ClientId, Group.FeedId);
            if (response.IsSuccessStatusCode)
            {
                await GoBackAndRefresh();
                return;
            }
            await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("Error"), TextHelper.GetText("UnknownError"), TextHelper.GetText("Ok"));
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
        }
    }
}
