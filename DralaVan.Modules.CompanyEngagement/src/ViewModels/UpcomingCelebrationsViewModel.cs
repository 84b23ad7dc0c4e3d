using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using DralaVan.Modules.CompanyEngagement.Helpers;
using DralaVan.Modules.CompanyEngagement.Models;
using DralaVan.Modules.CompanyEngagement.Services;
using DralaVan.Modules.CompanyEngagement.Views;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Models;
using DralaVan.Shared.Models.CompanyEngagement;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;

namespace DralaVan.Modules.CompanyEngagement.ViewModels;

/// <summary>
/// Upcoming birthdays and work anniversaries (GetUpcomingCelebrations), one tab each, grouped by
/// month; a celebration without a post can get one, one with a post opens it.
/// </summary>
public partial class UpcomingCelebrationsViewModel : ViewModelBase
{
    const int PageSize = 20;
    readonly IAuthenticatedApimClient _authenticatedApimClient;
    readonly IAppUtil _appUtil;
    readonly ILogger _logger;
    readonly IFeedPostViewModel _feedPostViewModel;
    readonly List<UpcomingCelebrationItem> _loaded = new();
    int _pageNumber = 1;
    bool _hasMore;
    bool _loading;

    [ObservableProperty] ObservableCollection<CustomTabModel> _tabList;
    [ObservableProperty] bool _isBirthdaysTabSelected = true;
    [ObservableProperty] bool _isAnniversariesTabSelected;
    [ObservableProperty] RefreshObject _birthdaysRefreshObject = new() { IsNoRecordsTextVisible = true };
    [ObservableProperty] RefreshObject _anniversariesRefreshObject = new() { IsNoRecordsTextVisible = true };
    [ObservableProperty] ObservableCollection<CelebrationGroup> _currentGroupedCelebrations = new();

    public RelayCommand<CustomTabModel> TabSelectionChangedCommand { get; }

    public UpcomingCelebrationsViewModel(IAuthenticatedApimClient authenticatedApimClient, IAppUtil appUtil, ILogger logger, IFeedPostViewModel feedPostViewModel)
    {
        _authenticatedApimClient = authenticatedApimClient;
        _appUtil = appUtil;
        _logger = logger;
        _feedPostViewModel = feedPostViewModel;
        TabList = new ObservableCollection<CustomTabModel>
        {
            new() { Title = TextHelper.GetText("Birthdays"), IsSelected = true },
            new() { Title = TextHelper.GetText("Anniversaries") }
        };
        TabSelectionChangedCommand = new RelayCommand<CustomTabModel>(async tab => await SelectTab(tab));
    }

    async Task SelectTab(CustomTabModel tab)
    {
        if (tab == null || tab.IsSelected)
            return;
        foreach (var t in TabList)
            t.IsSelected = t == tab;
        IsBirthdaysTabSelected = tab == TabList[0];
        IsAnniversariesTabSelected = !IsBirthdaysTabSelected;
        await Load();
    }

    public async Task Load()
    {
        _pageNumber = 1;
        _loaded.Clear();
        CurrentGroupedCelebrations = new ObservableCollection<CelebrationGroup>();
        await LoadPage();
    }

    async Task LoadPage()
    {
        var refresh = IsBirthdaysTabSelected ? BirthdaysRefreshObject : AnniversariesRefreshObject;
        _loading = true;
        try
        {
            refresh.IsNoRecordsTextVisible = true;
            refresh.DataRefresh = false;
            var response = await _authenticatedApimClient.CreateService<ICompanyEngagementService>().GetUpcomingCelebrations(
                _appUtil.SelectedClient.CompanyId, _appUtil.SelectedClient.ClientId, _pageNumber, PageSize,
                IsAnniversariesTabSelected, IsBirthdaysTabSelected, false);
            if (!response.IsSuccessStatusCode)
            {
                refresh.IsNoRecordsTextVisible = false;
                refresh.DataRefresh = true;
                return;
            }
            var page = (await ServiceHelper<PagedResponse<UpcomingCelebrationItem>>.ReadResponse(response))?.PagedResults ?? new List<UpcomingCelebrationItem>();
            _hasMore = page.Count == PageSize;
            _loaded.AddRange(page);
            // One group per month, in date order.
            CurrentGroupedCelebrations = new ObservableCollection<CelebrationGroup>(_loaded
                .GroupBy(c => new DateTime(c.EventDate.EventDate.Year, c.EventDate.EventDate.Month, 1))
                .OrderBy(g => g.Key)
                .Select(g => new CelebrationGroup(g.Key.ToString("MMMM yyyy"), g)));
            refresh.IsNoRecordsTextVisible = false;
            refresh.IsNoDataFound = _loaded.Count == 0;
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
            refresh.IsNoRecordsTextVisible = false;
            refresh.DataRefresh = true;
        }
        finally
        {
            _loading = false;
        }
    }

    /// <summary>Scrolling down loads the next page while there is one.</summary>
    public async Task BirthsdaysListScrolledAsync(ScrolledEventArgs e)
    {
        if (_loading || !_hasMore || e.ScrollY <= 0)
            return;
        _pageNumber++;
        await LoadPage();
    }

    [RelayCommand]
    async Task AddPost(UpcomingCelebrationItem item)
    {
        if (item == null)
            return;
        await Shell.Current.GoToAsync(nameof(CreateEditFeedPost), new Dictionary<string, object> { { "IsEdit", false }, { "ArchivedGroup", false }, { "Celebration", item } });
    }

    [RelayCommand]
    async Task ViewPost(UpcomingCelebrationItem item)
    {
        if (item == null || item.PostId == Guid.Empty || _appUtil.FeedData == null)
            return;
        try
        {
            var response = await _authenticatedApimClient.CreateService<ICompanyEngagementService>()
                .GetFeedDetails(_appUtil.SelectedClient.ClientId, _appUtil.FeedData.FeedId, item.PostId, true);
            if (!response.IsSuccessStatusCode)
                return;
            // As the feed's posts: who may react and comment, and the reactions offered.
            var post = _feedPostViewModel.PopulatePostsDataModel(new List<FeedPost> { await ServiceHelper<FeedPost>.ReadResponse(response) })[0];
            await Shell.Current.GoToAsync(nameof(FeedPostDetails), new Dictionary<string, object> { { "PostData", post }, { "IsArchived", false } });
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
        }
    }
}
