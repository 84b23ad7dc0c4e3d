using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using DralaVan.Modules.CompanyEngagement.Services;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Models.CompanyEngagement;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;

namespace DralaVan.Modules.CompanyEngagement.ViewModels;

/// <summary>
/// A new post (IsEdit false) or the edit of "PostData" (IsEdit true), as FeedPostViewModel and the
/// feed navigate here; ArchivedGroup is passed on to the edit call.
/// </summary>
public partial class CreateEditFeedPostViewModel : ObservableObject, IQueryAttributable
{
    readonly IAuthenticatedApimClient _authenticatedApimClient;
    readonly IAppUtil _appUtil;
    readonly ILogger _logger;

    [ObservableProperty]
    private FeedPost _postData;

    [ObservableProperty]
    private bool _isEdit;

    [ObservableProperty]
    private bool _archivedGroup;

    [ObservableProperty]
    private string _postTitle;

    [ObservableProperty]
    private string _postText;

    public CreateEditFeedPostViewModel(IAuthenticatedApimClient authenticatedApimClient, IAppUtil appUtil, ILogger logger)
    {
        _authenticatedApimClient = authenticatedApimClient;
        _appUtil = appUtil;
        _logger = logger;
    }

    public void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        IsEdit = query.TryGetValue("IsEdit", out var isEdit) && (bool)isEdit;
        ArchivedGroup = query.TryGetValue("ArchivedGroup", out var archived) && (bool)archived;
        PostData = query.TryGetValue("PostData", out var post) ? post as FeedPost : null;
        PostTitle = PostData?.Title;
        PostText = PostData?.Text;
    }

    [RelayCommand]
    private async Task SavePost()
    {
        try
        {
            var service = _authenticatedApimClient.CreateService<ICompanyEngagementService>();
            HttpResponseMessage response;
            if (IsEdit && PostData != null)
            {
                PostData.Title = PostTitle;
                PostData.Text = PostText;
                response = await service.EditPost(PostData, _appUtil.SelectedClient.ClientId, PostData.PostId, ArchivedGroup, true);
            }
            else
            {
                var post = new FeedPost { Title = PostTitle, Text = PostText, FeedId = _appUtil.FeedData?.FeedId ?? Guid.Empty };
                response = await service.CreatePost(post, _appUtil.SelectedClient.ClientId, post.FeedId, true);
            }
            if (response.IsSuccessStatusCode)
            {
                await Shell.Current.GoToAsync("..");
            }
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
        }
    }
}
