/*
 * View model for a post's reactions screen, which receives a FeedPost through the Post query
 * property. Initialize loads the first page of all reactions and builds the tabs. Each reaction
 * type's first page is fetched the first time its tab is selected, then cached in LoadedReactions.
 * LoadAdditionalData appends later pages to the selected tab's cache. Every request goes through
 * GetPostReactionsDetails, which checks the session first. GetReactionsAndLoadingState turns each
 * result into RefreshObject flags for the empty and error states. Post must be set before
 * Initialize runs.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Newtonsoft.Json;
using DralaVan.Modules.CompanyEngagement.Extensions;
using DralaVan.Modules.CompanyEngagement.Helpers;
using DralaVan.Modules.CompanyEngagement.Models;
using DralaVan.Modules.CompanyEngagement.Services;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Models.CompanyEngagement;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;

namespace DralaVan.Modules.CompanyEngagement.ViewModels;

[QueryProperty(nameof(Post), nameof(Post))]
public partial class PostReactionDetailedViewModel : ViewModelBase
{
    [ObservableProperty] private ObservableCollection<ReactionTabModel>? _tabList;
    [ObservableProperty] private RefreshObject _reactionsRefreshObject;
    [ObservableProperty] private FeedPost? _post;
    [ObservableProperty] public List<ReactionResponse>? _reactions;
    /// <summary>
    /// Cache keyed by reaction type id, with 0 for the unfiltered list; each entry keeps the page
    /// number reached, the total count and the reactions gathered so far.
    /// </summary>
    [ObservableProperty] private Dictionary<int, ReactionsTracking>? _loadedReactions;
    /// <summary>
    /// Holds the id of the tab being shown, with 0 meaning all reactions; LoadAdditionalData uses
    /// it to choose which cache entry to extend.
    /// </summary>
    [ObservableProperty] private int _reactionSelectedId;
    private readonly IAppUtil _appUtil;
    private readonly IAuthenticatedApimClient _authenticatedApimClient;
    private readonly ICompanyEngagementService _companyEngagementService;
    private readonly ILogger _logger;

    /// <summary>
    /// Used both as the request size and in the check for whether more pages remain.
    /// </summary>
    private const int PageSize = 20;

    public RelayCommand<ReactionTabModel> TabSelectionChangedCommand { get; }


    public PostReactionDetailedViewModel(IAppUtil appUtil, IAuthenticatedApimClient authenticatedApimClient, ILogger logger)
    {
        _appUtil = appUtil;
        _authenticatedApimClient = authenticatedApimClient;

        _companyEngagementService = _authenticatedApimClient.CreateService<ICompanyEngagementService>();
        _logger = logger;

        TabList = new ObservableCollection<ReactionTabModel>();
        TabSelectionChangedCommand = new RelayCommand<ReactionTabModel>(TabSelectionChanged);
        Reactions = new List<ReactionResponse>();
        LoadedReactions = new Dictionary<int, ReactionsTracking>();
        ReactionsRefreshObject = new RefreshObject();
        ReactionSelectedId = 0; // default for "all" tab
    }

    public async void Initialize()
    {
        ReactionsRefreshObject.IsNoRecordsTextVisible = true;
        // loading all reactions on post screen init
        var (getReactionsResponse, reactions) = await GetReactionsAndLoadingState(_appUtil.SelectedClient.CompanyId, _appUtil.SelectedClient.ClientId, Post.PostId, 1, PageSize);

        Reactions = getReactionsResponse?.Reactions;
        ReactionsRefreshObject = reactions;
        // Key 0 is only added on a response, so after a failure choosing the All tab finds no
        // entry and fetches again.
        if (getReactionsResponse != null)
            LoadedReactions.Add(0, getReactionsResponse.ToModel(1));
        
        SetupTabs();
    }
    public void SetupTabs()
    {
        var reactionTabList = new ObservableCollection<ReactionTabModel>();

        // Only types with a nonzero count get a tab, largest first. For counts Like 5, Love 2 and
        // Wow 0, the tabs are "All 7", Like 5 and Love 2.
        var filteredReactions = Post.ReactionCounts.Where(x => x.Count > 0).OrderByDescending(x => x.Count).ToList();
        var totalCount = filteredReactions.Sum(x => x.Count);
        // add "All emoji tab"
        if (filteredReactions?.Count > 1)
        {
            reactionTabList.Add(new ReactionTabModel()
            {
                Count = TextHelper.GetText("All") + " " + totalCount.ToString(),
                ReactionTypeId = 0
            });
            for (int i = 0; i < filteredReactions.Count; i++)
            {
                reactionTabList.Add(new ReactionTabModel()
                {
                    Count = filteredReactions[i].Count.ToString(),
                    ReactionTypeId = filteredReactions[i].Type,
                    ReactionEmojiResourceName = EmojiHelper.GetEmojiResourceName(filteredReactions[i].Type)
                });
            }
        }
        else if (filteredReactions?.Count == 1)
        {
            reactionTabList.Add(new ReactionTabModel()
            {
                Count = filteredReactions.First().Count.ToString(),
                ReactionTypeId = filteredReactions.First().Type,
                ReactionEmojiResourceName = EmojiHelper.GetEmojiResourceName(filteredReactions.First().Type)
            });
        }

        // Marks the first tab, either All or the only type, as selected; with no counted reactions
        // TabList is left empty.
        if (reactionTabList.Count > 0)
            reactionTabList.First().IsSelected = true;
        TabList = reactionTabList;
    }

    private async void TabSelectionChanged(ReactionTabModel selectedTab)
    {
        if (TabList == null)
            return;
        ReactionSelectedId = selectedTab.ReactionTypeId;

        TabList.ToList().ForEach(tab =>
        {
            tab.IsSelected = false;
        });
        // The tab to mark is found by its ReactionTypeId rather than by reference to selectedTab.
        TabList.Where(x => x.ReactionTypeId == selectedTab.ReactionTypeId).ToList().First().IsSelected = true; 

        // Each type is fetched only on its first visit, and later visits reuse the cached list and
        // page number.
        if (!LoadedReactions.ContainsKey(selectedTab.ReactionTypeId))
        {
            // Clears the shown list while the filtered first page loads.
            Reactions = null;
            ReactionsRefreshObject.IsNoRecordsTextVisible = true;
            var (getReactionsResponse, reactions) = await GetReactionsAndLoadingState(_appUtil.SelectedClient.CompanyId, _appUtil.SelectedClient.ClientId, Post.PostId, 1, PageSize, selectedTab.ReactionTypeId);

            // TryAdd leaves an entry in place if one was stored while this call awaited, instead
            // of throwing on the duplicate key.
            LoadedReactions.TryAdd(selectedTab.ReactionTypeId, getReactionsResponse.ToModel(1));
            ReactionsRefreshObject = reactions;
        }

        Reactions = LoadedReactions.GetValueOrNull(selectedTab.ReactionTypeId)?.Reactions;
    }

    public async void LoadAdditionalData()
    {
        var currentReaction = LoadedReactions.GetValueOrNull(ReactionSelectedId);
        // More pages remain while the total exceeds the pages already loaded times PageSize. With
        // TotalCount 45 and PageNumber 2, 45 > 40, so page 3 is requested. At page 3, 45 > 60
        // fails and loading stops.
        if (currentReaction != null && currentReaction.TotalCount > currentReaction.PageNumber * PageSize)
        {
            // The All tab maps to null so the request is not filtered by type.
            int? reactionId = ReactionSelectedId != 0 ? ReactionSelectedId : null;
            // The id is captured so a page lands in the cache of the tab that requested it, even
            // if the user switches tabs during the await.
            var selectedId = ReactionSelectedId;
            // The pre-increment advances the tracked page number before the request is made, so a
            // call made while it loads asks for the page after it; a failed page is put back.
            var (reactionsResponse, hasDataLoadError) = await GetPostReactionsDetails(_appUtil.SelectedClient.CompanyId, _appUtil.SelectedClient.ClientId, Post.PostId, ++currentReaction.PageNumber, PageSize, reactionId);
            if (hasDataLoadError)
            {
                currentReaction.PageNumber--;
                return;
            }
            if (reactionsResponse?.Reactions != null)
                LoadedReactions[selectedId].Reactions.AddRange(reactionsResponse.Reactions);

            if (ReactionSelectedId == selectedId)
                Reactions = new List<ReactionResponse>(LoadedReactions[selectedId].Reactions);
        }
    }

    private async Task<(GetReactionsResponse, RefreshObject)> GetReactionsAndLoadingState(int companyId, int clientId, Guid postId, int pageNumber, int pageSize, int? reactionTypeId = null)
    {
        var (getReactionsResponse, hasDataLoadError) = await GetPostReactionsDetails(companyId, clientId, postId, pageNumber, pageSize, reactionTypeId);
        var reactions = new RefreshObject();
        // On an error the no-records text is hidden and DataRefresh is set.
        if (hasDataLoadError)
        {
            reactions.IsNoDataFound = false;
            reactions.IsNoRecordsTextVisible = false;
            reactions.DataRefresh = true;
        }
        else
        {
            // A null response or an empty list shows the no-records text. A response whose
            // Reactions is null matches neither branch, so the flags keep their RefreshObject
            // defaults.
            if (getReactionsResponse is null || getReactionsResponse.Reactions?.Count == 0)
            {
                reactions.DataRefresh = false;
                reactions.IsNoRecordsTextVisible = true;
                reactions.IsNoDataFound = true;
            }

            if (hasDataLoadError == false && getReactionsResponse is not null)
            {
                if (getReactionsResponse.Reactions?.Count > 0)
                {
                    reactions.DataRefresh = false;
                    reactions.IsNoRecordsTextVisible = false;
                    reactions.IsNoDataFound = false;
                }
            }
        }
        return (getReactionsResponse, reactions);
    }

    private async Task<(GetReactionsResponse?, bool)> GetPostReactionsDetails(int companyId, int clientId, Guid postId, int pageNumber, int pageSize, int? reactionTypeId = null)
    {
        GetReactionsResponse? reactionsResponse = null;
        bool hasDataLoadError = false;

        // With no valid session the login page is shown and (null, false) is returned, so callers
        // treat it as an empty result, not an error.
        if (!await _appUtil.HasValidSession())
        {
            await _appUtil.ShowLoginPage();
            return (reactionsResponse, hasDataLoadError);
        }

        try
        {
            var response = await _companyEngagementService.GetPostReactionDetails(companyId, clientId, postId, pageNumber, pageSize, reactionTypeId);

            // A non-success status is reported as an error with a null response.
            if (response.IsSuccessStatusCode)
            {
                reactionsResponse = JsonConvert.DeserializeObject<GetReactionsResponse>(await response.Content.ReadAsStringAsync());
                hasDataLoadError = false;
            }
            else
            {
                hasDataLoadError = true;
            }
        }
        catch (Exception e)
        {
            // Exceptions are logged and reported as an error, so they do not reach callers.
            _logger.ReportException(e);
            hasDataLoadError = true;
        }
        return (reactionsResponse, hasDataLoadError);
    }
}
