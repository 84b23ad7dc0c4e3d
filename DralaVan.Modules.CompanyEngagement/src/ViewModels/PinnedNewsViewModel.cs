using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using DralaVan.Modules.CompanyEngagement.Services;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Models.CompanyEngagement;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;
using System.Collections.ObjectModel;

namespace DralaVan.Modules.CompanyEngagement.ViewModels;

/// <summary>
/// The company feed's pinned posts (GetPinnedNews); a tapped post opens its details.
/// </summary>
public partial class PinnedNewsViewModel : ObservableObject
{
    readonly IAuthenticatedApimClient _authenticatedApimClient;
    readonly IAppUtil _appUtil;
    readonly ILogger _logger;
    readonly IFeedPostViewModel _feedPostViewModel;

    [ObservableProperty]
    private ObservableCollection<FeedPost> _feedPost = new();

    [ObservableProperty]
    private bool _hasData;

    [ObservableProperty]
    private bool _isRefreshing;

    [ObservableProperty]
    private RefreshObject _refreshObj = new RefreshObject { DataRefresh = true };

    [ObservableProperty]
    private FeedPost _selectedPost;

    public bool DoNotRefreshOnBackNavigation { get; set; }

    public Command<object> SelectedPostChanged => _feedPostViewModel.SelectedPostChanged;

    public PinnedNewsViewModel(IAuthenticatedApimClient authenticatedApimClient, IAppUtil appUtil, ILogger logger, IFeedPostViewModel feedPostViewModel)
    {
        _authenticatedApimClient = authenticatedApimClient;
        _appUtil = appUtil;
        _logger = logger;
        _feedPostViewModel = feedPostViewModel;
    }

    public async void OnNavigatedTo()
    {
        await Refresh();
    }

    [RelayCommand]
    private async Task Refresh()
    {
        RefreshObj = new RefreshObject { DataRefresh = true };
        try
        {
            var response = await _authenticatedApimClient.CreateService<ICompanyEngagementService>()
                .GetPinnedNews(_appUtil.SelectedClient.ClientId, _appUtil.FeedData?.FeedId ?? Guid.Empty, 1, 5, true);
            var posts = response.IsSuccessStatusCode ? await ServiceHelper<FeedPosts>.ReadResponse(response) : null;
            FeedPost = new ObservableCollection<FeedPost>(_feedPostViewModel.PopulatePostsDataModel(posts?.Posts ?? new List<FeedPost>()));
            HasData = FeedPost.Count > 0;
            RefreshObj = new RefreshObject { DataRefresh = false, IsNoRecordsTextVisible = !HasData };
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
            HasData = false;
            RefreshObj = new RefreshObject { DataRefresh = false, IsNoDataFound = true };
        }
        finally
        {
            IsRefreshing = false;
        }
    }
}
