using DralaVan.Shared.Models.CompanyEngagement;
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace DralaVan.Modules.CompanyEngagement;
/// <summary>
/// Post actions shared by the feed screens.
/// </summary>
public interface IFeedPostViewModel
{
    ICommand SeeMoreTapped { get; }

    Command<object> SelectedPostChanged { get; }

    /// <summary>Opens or closes a post's reaction choice.</summary>
    ICommand ReactionTapped { get; }

    /// <summary>Reacts with the picked AllowedReactionType to the post whose choice is open.</summary>
    ICommand ReactionSelected { get; }

    Task PostOptions(FeedPost post, ObservableCollection<FeedPost> FeedPost, bool isArchived = false);

    Task ReactPost(FeedPost feed, PostReactionReqModel postReactionReq);

    Task SetReactionVisibility(FeedPost post);

    Task NavigateToPostDetails(FeedPost feed);

    Task DownloadDocument(FeedPost post);

    /// <summary>
    /// The ArchivedGroup flag lets posts from archived groups be prepared differently.
    /// </summary>
    List<FeedPost> PopulatePostsDataModel(List<FeedPost> post, bool ArchivedGroup = false);

    bool IsFileReady(string fileStatus);

    void ShowAttachmentErrorToast(string fileStatus);
}
