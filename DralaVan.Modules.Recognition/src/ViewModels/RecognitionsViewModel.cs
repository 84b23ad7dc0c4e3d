using System.Collections.ObjectModel;
using System.Globalization;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using DralaVan.Modules.Recognition.Helpers;
using DralaVan.Modules.Recognition.Models;
using DralaVan.Modules.Recognition.Services;
using DralaVan.Modules.Recognition.Utilities;
using DralaVan.Modules.Recognition.Views;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Models.Recognition;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.ViewModels;

namespace DralaVan.Modules.Recognition.ViewModels;

/// <summary>
/// The recognitions feed: pages of recognitions (GraphQL GetAllRecognitionInfo) filtered by the
/// "Viewing" picker, likes, and the way to give a recognition or open one's details.
/// </summary>
public partial class RecognitionsViewModel : ViewModelBase
{
    const int PageSize = 10;

    readonly ITalentApiClient _talentApiClient;
    readonly IAlertsHelper _alertsHelper;
    readonly ILogger _logger;
    string _awardedDateLte;
    bool _isLoading;

    [ObservableProperty] private ObservableCollection<RecognitionModel> _recognitionsList;
    [ObservableProperty] private int _totalCount;
    [ObservableProperty] private bool _hasRecognitionsData;
    [ObservableProperty] private bool _hasNoRecognitionsOfType;
    [ObservableProperty] private string _noRecognitionsOfType;
    [ObservableProperty] private bool _isRefreshing;
    [ObservableProperty] private RefreshObject _refreshObj = new();
    [ObservableProperty] private List<string> _recognitionFilters = FilterPickerItems.All;
    [ObservableProperty] private string _selectedFilter = FilterPickerItems.Everybody;

    public bool CanLoadRecognitions => RecognitionsList != null && RecognitionsList.Count < TotalCount;

    public RecognitionsViewModel(ITalentApiClient talentApiClient, IAlertsHelper alertsHelper, ILogger logger)
    {
        _talentApiClient = talentApiClient;
        _alertsHelper = alertsHelper;
        _logger = logger;
    }

    public async Task OnNavigatedTo() => await LoadRecognitionsAsync();

    partial void OnSelectedFilterChanged(string value)
    {
        if (RecognitionsList != null)
            _ = LoadRecognitionsAsync();
    }

    [RelayCommand]
    private async Task Refresh()
    {
        await LoadRecognitionsAsync();
        IsRefreshing = false;
    }

    /// <summary>Loads the first page again, for the selected filter.</summary>
    public async Task LoadRecognitionsAsync()
    {
        RefreshObj.DataRefresh = true;
        RefreshObj.IsNoDataFound = false;
        try
        {
            _awardedDateLte = DateTime.UtcNow.ToString("o", CultureInfo.InvariantCulture);
            var page = await GetPageAsync(0);
            RecognitionsList = new ObservableCollection<RecognitionModel>(page);
            HasNoRecognitionsOfType = RecognitionsList.Count == 0;
            NoRecognitionsOfType = TextHelper.GetText(SelectedFilter == FilterPickerItems.Me ? "NoRecognitionsReceived" : "NoRecognitions");
            HasRecognitionsData = true;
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
        }
    }

    /// <summary>Adds the next page to the list.</summary>
    public async Task LoadOnDemandDataAsync()
    {
        if (_isLoading || !CanLoadRecognitions)
            return;
        _isLoading = true;
        try
        {
            foreach (var recognition in await GetPageAsync(RecognitionsList.Count))
                RecognitionsList.Add(recognition);
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
        }
        finally
        {
            _isLoading = false;
        }
    }

    public Task LoadMoreItems() => LoadOnDemandDataAsync();

    async Task<List<RecognitionModel>> GetPageAsync(int offset)
    {
        bool? isMe = SelectedFilter == FilterPickerItems.Me ? true : null;
        bool? isDept = SelectedFilter == FilterPickerItems.MyDepartments ? true : null;
        bool? isTeam = SelectedFilter == FilterPickerItems.MyTeams ? true : null;
        var result = await _talentApiClient.SendQueryAsync<DetailsRecognitionModel>(
            Queries.GetAllRecognitionInfo(offset, PageSize, _awardedDateLte, isMe, isDept, isTeam, true));
        TotalCount = result?.Recognitions?.TotalCount ?? 0;
        return result?.Recognitions?.Edges?.Select(e => ToRecognitionModel(e.Node)).ToList() ?? new List<RecognitionModel>();
    }

    /// <summary>The list row of one recognition: its first recipient (person or team), sender, badge and counts.</summary>
    public static RecognitionModel ToRecognitionModel(BadgeRecipientNode node)
    {
        GenericProfile recipient = node.Recipient
            ?? node.UserRecipients?.Edges?.FirstOrDefault()?.Node?.Recipient
            ?? (GenericProfile)node.teamRecipients?.Edges?.FirstOrDefault()?.Node;
        return new RecognitionModel
        {
            Id = node.Pk,
            Url = node.Url,
            Message = node.Message,
            RecognitionUrl = node.RecognitionUrl,
            Created = node.AwardedDate,
            Creator = node.Sender,
            Recipient = recipient,
            Badge = node.Badge?.Url,
            BadgeName = node.Badge?.Name,
            BadgeImageUrl = node.Badge?.Image,
            Quiet = node.Quiet,
            CanBeDeleted = node.CanDelete,
            IsLikedByUser = node.IsLikedByUser,
            LikesCount = node.Likes?.TotalCount ?? 0,
            CommentsCount = node.Comments?.TotalCount ?? 0
        };
    }

    [RelayCommand]
    private async Task GiveRecognition()
    {
        await Shell.Current.GoToAsync(nameof(GiveRecognitionView));
    }

    [RelayCommand]
    private async Task GoToRecognitionDetails(RecognitionModel recognition)
    {
        if (recognition == null)
            return;
        await Shell.Current.GoToAsync(nameof(RecognitionDetailView), new Dictionary<string, object> { { "RecognitionId", recognition.Id }, { "Recipient", recognition.Recipient } });
    }

    /// <summary>Likes the recognition, or takes the like back when the user already likes it.</summary>
    [RelayCommand]
    private async Task Like(RecognitionModel recognition)
    {
        if (recognition == null)
            return;
        try
        {
            if (recognition.IsLikedByUser)
            {
                await _talentApiClient.SendMutationAsync<Queries.UnlikeRecognitionResult>(Queries.UnlikeMutation(recognition.Id));
                recognition.IsLikedByUser = false;
                recognition.LikesCount--;
            }
            else
            {
                await _talentApiClient.SendMutationAsync<Queries.LikeRecognitionResult>(Queries.LikeMutation(recognition.Id));
                recognition.IsLikedByUser = true;
                recognition.LikesCount++;
            }
            // RecognitionModel raises no change events: the row is replaced to show the new state.
            var index = RecognitionsList.IndexOf(recognition);
            if (index >= 0)
                RecognitionsList[index] = recognition;
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
            await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("Error"), TextHelper.GetText("UnknownError"), TextHelper.GetText("Ok"));
        }
    }
}
