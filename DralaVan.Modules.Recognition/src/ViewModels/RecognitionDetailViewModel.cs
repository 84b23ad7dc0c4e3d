using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using DralaVan.Modules.Recognition.Helpers;
using DralaVan.Modules.Recognition.Models;
using DralaVan.Modules.Recognition.Services;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Models.Recognition;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.ViewModels;

namespace DralaVan.Modules.Recognition.ViewModels;

/// <summary>
/// One recognition (GraphQL GetRecognitions by pk) with its comments; adds and deletes comments.
/// </summary>
public partial class RecognitionDetailViewModel : ViewModelBase
{
    const int CommentLimit = 50;

    readonly ITalentApiClient _talentApiClient;
    readonly IAlertsHelper _alertsHelper;
    readonly ILogger _logger;
    UserInfo _currentUser;
    // The list's recipient of this recognition: the details query asks for no recipients.
    GenericProfile _recipient;

    public int RecognitionId { get; set; }

    [ObservableProperty] private BadgeRecipientNode _currentRecognition;
    [ObservableProperty] private string _formattedCreatedTime;
    [ObservableProperty] private bool _hasRecognitionsData;
    [ObservableProperty] private bool _hasCommentsData;
    [ObservableProperty] private RefreshObject _refreshObj = new();
    [ObservableProperty] private RefreshObject _refreshCommentsObj = new();
    [ObservableProperty] private ObservableCollection<Comment> _comments = new();
    [ObservableProperty] private string _commentText;

    public RecognitionDetailViewModel(ITalentApiClient talentApiClient, IAlertsHelper alertsHelper, ILogger logger)
    {
        _talentApiClient = talentApiClient;
        _alertsHelper = alertsHelper;
        _logger = logger;
    }

    public override void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        base.ApplyQueryAttributes(query);
        if (query != null && query.TryGetValue("RecognitionId", out var id))
            RecognitionId = Convert.ToInt32(id);
        if (query != null && query.TryGetValue("Recipient", out var recipient))
            _recipient = recipient as GenericProfile;
    }

    public async Task OnNavigatedTo()
    {
        RefreshObj.DataRefresh = true;
        RefreshObj.IsNoDataFound = false;
        RefreshCommentsObj.DataRefresh = true;
        try
        {
            var result = await _talentApiClient.SendQueryAsync<DetailsRecognitionModel>(
                Queries.GetRecognitionDetails(RecognitionId, 0, CommentLimit, 0, true));
            _currentUser = result?.CurrentUser;
            CurrentRecognition = result?.Recognitions?.Edges?.FirstOrDefault()?.Node;
            HasRecognitionsData = CurrentRecognition != null;
            RefreshObj.IsNoDataFound = CurrentRecognition == null;
            if (CurrentRecognition == null)
                return;
            CurrentRecognition.Recipient ??= _recipient ?? RecognitionsViewModel.ToRecognitionModel(CurrentRecognition).Recipient;
            OnPropertyChanged(nameof(CurrentRecognition));
            FormattedCreatedTime = DateTimeHelper.DateForEngage(CurrentRecognition.AwardedDate);
            Comments = new ObservableCollection<Comment>(
                CurrentRecognition.Comments?.Edges?.Select(e => ToComment(e.Node)) ?? Enumerable.Empty<Comment>());
            HasCommentsData = Comments.Count > 0;
            RefreshCommentsObj.IsNoRecordsTextVisible = !HasCommentsData;
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
            HasRecognitionsData = false;
            RefreshObj.IsNoDataFound = true;
        }
        finally
        {
            RefreshObj.DataRefresh = false;
            RefreshCommentsObj.DataRefresh = false;
        }
    }

    Comment ToComment(CommentNode node)
    {
        var isCreator = node.Commenter != null && node.Commenter.Pk == _currentUser?.Pk;
        return new Comment
        {
            Id = Guid.TryParse(node.Pk, out var id) ? id : Guid.Empty,
            text = node.Content,
            createdBy = node.Commenter?.Pk.ToString(),
            createdByName = node.Commenter?.Name,
            createdByPhotoUrl = node.Commenter?.ProfileImageUrl,
            createdOn = node.CreatedOn,
            IsCommentCreator = isCreator,
            IsRecognizeCommentDeleteVisible = isCreator || _currentUser?.IsAdmin == true
        };
    }

    /// <summary>Posts the typed comment; an empty one is not sent.</summary>
    [RelayCommand]
    private async Task AddComment()
    {
        if (string.IsNullOrWhiteSpace(CommentText))
            return;
        try
        {
            await _talentApiClient.SendMutationAsync<Queries.CommentCreateRecognitionResult>(
                Queries.CreateRecognitionComment(RecognitionId, CommentText.Trim()));
            CommentText = string.Empty;
            await OnNavigatedTo();
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
            await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("Error"), TextHelper.GetText("UnknownError"), TextHelper.GetText("Ok"));
        }
    }

    /// <summary>Deletes the user's comment after the user confirms.</summary>
    [RelayCommand]
    private async Task Delete(Comment comment)
    {
        if (comment == null)
            return;
        var confirmed = await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("DeleteComment"),
            TextHelper.GetText("DeleteCommentConfirmationMessage"), TextHelper.GetText("Delete"), TextHelper.GetText("Cancel"));
        if (!confirmed)
            return;
        try
        {
            await _talentApiClient.SendMutationAsync<Queries.CommentDeleteRecognitionResult>(
                Queries.DeleteRecognitionComment(RecognitionId, comment.Id.ToString()));
            Comments.Remove(comment);
            HasCommentsData = Comments.Count > 0;
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
            await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("Error"), TextHelper.GetText("UnknownError"), TextHelper.GetText("Ok"));
        }
    }

    /// <summary>Shows the whole text of a shortened comment.</summary>
    [RelayCommand]
    private void SeeMoreTapped(Comment comment)
    {
        if (comment == null)
            return;
        comment.IsFormattedCommentTextVisible = false;
    }
}
