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
public partial class CompanyEngagementViewModel : ObservableObject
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

            var response = await service.GetFeed(_appUtil.SelectedClient.ClientId, info.FeedId, null, 1, 10, false, true);
            var posts = response.IsSuccessStatusCode ? await ServiceHelper<FeedPosts>.ReadResponse(response) : null;
            if (posts?.Posts != null)
            {
                _appUtil.FeedPosts = posts;
                FeedPost = new ObservableCollection<FeedPost>(FeedPostViewModel.PopulatePostsDataModel(posts.Posts));
            }
            IsEmpty = FeedPost.Count == 0;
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
}
