using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using DralaVan.Modules.CompanyEngagement.Models;
using DralaVan.Modules.CompanyEngagement.Services;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Models.CompanyEngagement;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using System.Collections.ObjectModel;

namespace DralaVan.Modules.CompanyEngagement.ViewModels;

/// <summary>
/// One post ("PostData", "IsArchived" as FeedPostViewModel passes them) with its comments and a new
/// comment sent to the post; reacting to it goes through the shared IFeedPostViewModel.
/// </summary>
public partial class FeedPostDetailsViewModel : ObservableObject, IQueryAttributable
{
    readonly IAuthenticatedApimClient _authenticatedApimClient;
    readonly IAppUtil _appUtil;
    readonly ILogger _logger;

    public IFeedPostViewModel FeedPostViewModel { get; }

    [ObservableProperty]
    private FeedPost _selectedPost;

    [ObservableProperty]
    private bool _isArchived;

    [ObservableProperty]
    private ObservableCollection<PostComment> _comments = new();

    [ObservableProperty]
    private string _commentText;

    public FeedPostDetailsViewModel(IAuthenticatedApimClient authenticatedApimClient, IAppUtil appUtil, ILogger logger, IFeedPostViewModel feedPostViewModel)
    {
        _authenticatedApimClient = authenticatedApimClient;
        _appUtil = appUtil;
        _logger = logger;
        FeedPostViewModel = feedPostViewModel;
    }

    public void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        SelectedPost = query.TryGetValue("PostData", out var post) ? post as FeedPost : null;
        IsArchived = query.TryGetValue("IsArchived", out var archived) && (bool)archived;
        Comments = new ObservableCollection<PostComment>(SelectedPost?.PostComments ?? new List<PostComment>());
    }

    [RelayCommand]
    private async Task ShowReactions()
    {
        if (SelectedPost?.ReactionsCount > 0)
        {
            await Shell.Current.GoToAsync(nameof(Views.PostReactionDetailed), new Dictionary<string, object> { { "Post", SelectedPost } });
        }
    }

    /// <summary>An attachment of the post opens in the image / PDF preview.</summary>
    [RelayCommand]
    private async Task PreviewAttachment(PostAttachment attachment)
    {
        if (attachment == null) return;
        await Shell.Current.GoToAsync(nameof(Views.PreviewImageOrPdfFile), new Dictionary<string, object>
        {
            { "DocumentId", attachment.Id.ToString() }, { "DocumentName", attachment.FileName },
            { "DocumentUrl", attachment.DownloadUrl }, { "serviceClient", DralaVan.Shared.Enums.ServiceClients.ApimClient }
        });
    }

    [RelayCommand]
    private async Task AddComment()
    {
        if (SelectedPost == null || string.IsNullOrWhiteSpace(CommentText)) return;
        try
        {
            var request = new CreateCommentRequest { CommentText = CommentText, PostId = SelectedPost.PostId };
            var response = await _authenticatedApimClient.CreateService<ICompanyEngagementService>()
                .CreateCommentForPost(_appUtil.SelectedClient.ClientId, SelectedPost.FeedId, SelectedPost.PostId, request);
            if (response.IsSuccessStatusCode)
            {
                Comments.Add(new PostComment { Comment = CommentText, CreatedByName = $"{_appUtil.AuthResult?.UserInfo?.FirstName} {_appUtil.AuthResult?.UserInfo?.LastName}", CreatedDate = DateTime.Now });
                SelectedPost.CommentCount++;
                SelectedPost.FormattedCommentCountText = ViewModels.FeedPostViewModel.CommentCountText(SelectedPost.CommentCount);
                CommentText = string.Empty;
            }
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
        }
    }
}
