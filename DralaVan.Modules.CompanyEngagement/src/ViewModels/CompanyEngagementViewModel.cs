using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using DralaVan.Modules.CompanyEngagement.Services;
using DralaVan.Modules.CompanyEngagement.Views;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Messages;
using DralaVan.Shared.Models.CompanyEngagement;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using System.Collections.ObjectModel;

namespace DralaVan.Modules.CompanyEngagement.ViewModels;

/// <summary>
/// The Engage tab: the company feed (feed info, then its first page of posts) and the way to a new
/// post; each post's actions go through the shared IFeedPostViewModel.
/// </summary>
public partial class CompanyEngagementViewModel : ObservableObject, IQueryAttributable
{
    readonly IAuthenticatedApimClient _authenticatedApimClient;
    readonly IAppUtil _appUtil;
    readonly ILogger _logger;

    public IFeedPostViewModel FeedPostViewModel { get; }

    [ObservableProperty]
    private ObservableCollection<FeedPost> _feedPost = new();

    [ObservableProperty]
    private bool _isRefreshing;

    [ObservableProperty]
    private bool _isEmpty;

    /// <summary>The groups the user can see (feeds/filter), each opening its own feed.</summary>
    [ObservableProperty]
    private ObservableCollection<GetAllGroupsResponse> _groups = new();

    /// <summary>The post types the Filters page handed back ("" for all).</summary>
    [ObservableProperty]
    private string _postTypeFilter = "";

    public CompanyEngagementViewModel(IAuthenticatedApimClient authenticatedApimClient, IAppUtil appUtil, ILogger logger, IFeedPostViewModel feedPostViewModel)
    {
        _authenticatedApimClient = authenticatedApimClient;
        _appUtil = appUtil;
        _logger = logger;
        FeedPostViewModel = feedPostViewModel;
        WeakReferenceMessenger.Default.Register<CompanyEngagementViewModel, LoadEngageDataMessage>(this, (vm, m) => vm.IsEmpty = vm.FeedPost.Count == 0);
    }

    [RelayCommand]
    public async Task LoadFeed()
    {
        try
        {
            var service = _authenticatedApimClient.CreateService<ICompanyEngagementService>();
            var infoResponse = await service.GetFeedInfo(_appUtil.SelectedClient.ClientId);
            var info = infoResponse.IsSuccessStatusCode ? await ServiceHelper<FeedInfo>.ReadResponse(infoResponse) : null;
            _appUtil.FeedData = info;
            if (info == null)
            {
                IsEmpty = FeedPost.Count == 0;
                return;
            }

            // The reactions a post offers (PopulatePostsDataModel gives each post this list).
            if (_appUtil.AllowedReactionTypes == null)
            {
                var typesResponse = await service.GetReactionTypes(_appUtil.SelectedClient.ClientId);
                _appUtil.AllowedReactionTypes = typesResponse.IsSuccessStatusCode ? await ServiceHelper<List<AllowedReactionType>>.ReadResponse(typesResponse) : null;
            }

            // Who may react and comment (PopulatePostsDataModel sets each post's flags from it).
            var permissionsResponse = await service.GetFeedPermissions(_appUtil.SelectedClient.ClientId);
            _appUtil.EngagePermissionsList = permissionsResponse.IsSuccessStatusCode ? await ServiceHelper<EngagePermissions>.ReadResponse(permissionsResponse) : null;

            var response = string.IsNullOrEmpty(PostTypeFilter)
                ? await service.GetFeed(_appUtil.SelectedClient.ClientId, info.FeedId, null, 1, 10, false, true)
                : await service.GetFilteredFeed(_appUtil.SelectedClient.CompanyId, _appUtil.SelectedClient.ClientId, PostTypeFilter, false, 1, 10, true);
            var posts = response.IsSuccessStatusCode ? await ServiceHelper<FeedPosts>.ReadResponse(response) : null;
            if (posts?.Posts != null)
            {
                _appUtil.FeedPosts = posts;
                FeedPost = new ObservableCollection<FeedPost>(FeedPostViewModel.PopulatePostsDataModel(posts.Posts));
            }
            IsEmpty = FeedPost.Count == 0;

            var groupsResponse = await service.GetAllGroupDetails(_appUtil.SelectedClient.ClientId);
            var groups = groupsResponse.IsSuccessStatusCode ? await ServiceHelper<PagedGroupsResponse>.ReadResponse(groupsResponse) : null;
            Groups = new ObservableCollection<GetAllGroupsResponse>(groups?.PagedResults ?? new List<GetAllGroupsResponse>());
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
        }
        finally
        {
            IsRefreshing = false;
        }
    }

    [RelayCommand]
    private async Task CreatePost()
    {
        await Shell.Current.GoToAsync(nameof(CreateEditFeedPost), new Dictionary<string, object> { { "IsEdit", false }, { "ArchivedGroup", false } });
    }

    [RelayCommand]
    private async Task PinnedNews()
    {
        await Shell.Current.GoToAsync(nameof(Views.PinnedNews));
    }

    [RelayCommand]
    private async Task PostOptions(FeedPost post)
    {
        await FeedPostViewModel.PostOptions(post, FeedPost);
    }

    public void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        if (query.TryGetValue("PostTypeFilter", out var filter))
            PostTypeFilter = filter as string ?? "";
    }

    [RelayCommand]
    private async Task Filters()
    {
        await Shell.Current.GoToAsync(nameof(Views.Filters), new Dictionary<string, object> { { "PostTypeFilter", PostTypeFilter } });
    }

    [RelayCommand]
    private async Task UpcomingCelebrations()
    {
        await Shell.Current.GoToAsync(nameof(Views.UpcomingCelebrations));
    }

    [RelayCommand]
    private async Task CreateGroup()
    {
        await Shell.Current.GoToAsync(nameof(Views.CreateGroup), new Dictionary<string, object> { { "IsEditing", false } });
    }

    [RelayCommand]
    private async Task ArchivedGroups()
    {
        await Shell.Current.GoToAsync("ArchivedGroups");
    }

    [RelayCommand]
    private async Task SelectedGroupChanged(GetAllGroupsResponse group)
    {
        if (group != null)
            await Shell.Current.GoToAsync(nameof(GroupFeed), new Dictionary<string, object> { { "Group", group } });
    }

    /// <summary>The star of a group marks it as a favourite, or no longer one.</summary>
    [RelayCommand]
    private async Task FavoritesTapped(GetAllGroupsResponse group)
    {
        if (group == null)
            return;
        try
        {
            var response = await _authenticatedApimClient.CreateService<ICompanyEngagementService>()
                .UpdateGroupFavorite(_appUtil.SelectedClient.ClientId, group.FeedId, !group.IsFavorite);
            if (response.IsSuccessStatusCode)
                group.IsFavorite = !group.IsFavorite;
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
        }
    }
}
