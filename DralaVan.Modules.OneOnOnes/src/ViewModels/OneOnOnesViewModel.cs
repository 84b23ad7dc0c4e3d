using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using DralaVan.Modules.OneOnOnes.Enums;
using DralaVan.Modules.OneOnOnes.Models;
using DralaVan.Modules.OneOnOnes.Services;
using DralaVan.Shared.Logging;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.ViewModels;

namespace DralaVan.Modules.OneOnOnes.ViewModels;

/// <summary>
/// The signed-in user's 1-on-1s, upcoming (pending) or completed; each row shows the other
/// participant and opens the meeting's details.
/// </summary>
public partial class OneOnOnesViewModel : ViewModelBase
{
    private readonly ITalentApiClient _talentApiClient;
    public readonly ILogger _logger;

    [ObservableProperty] private bool _isCompletedShowing;
    [ObservableProperty] private bool _isRefreshing;
    [ObservableProperty] private bool _isLoading;
    [ObservableProperty] private bool _hasNoUpcomingList;
    [ObservableProperty] private bool _isDisplayNoUpcomingListMsg;
    [ObservableProperty] private bool _hasActiveFilters;
    [ObservableProperty] private RefreshObject _refreshObj = new();

    public UserProfileType CurrentUser { get; private set; }

    public ObservableCollection<OneOnOneModel> OneOnOnePopulateList { get; } = new();

    public OneOnOnesViewModel(ITalentApiClient talentApiClient, ILogger logger)
    {
        _talentApiClient = talentApiClient;
        _logger = logger;
    }

    public async Task OnNavigatedTo()
    {
        await LoadAsync();
    }

    public async Task LoadAsync()
    {
        IsBusy = IsLoading = true;
        RefreshObj.DataRefresh = true;
        RefreshObj.IsNoDataFound = false;
        try
        {
            CurrentUser ??= (await _talentApiClient.SendQueryAsync<CurrentUserType>(Queries.CurrentUserQuery())).CurrentUser;
            var status = IsCompletedShowing ? OneOnOneStatus.Completed : OneOnOneStatus.Pending;
            var result = await _talentApiClient.SendQueryAsync<OneOnOneModelList>(
                Queries.GetOneOnOneListQuery((float)status, CurrentUser.Pk, !IsCompletedShowing, IsCompletedShowing ? "-start_time" : "start_time"));

            OneOnOnePopulateList.Clear();
            foreach (var oneOnOne in result.OneOnOnes?.Edges.Select(e => e.Node) ?? Enumerable.Empty<OneOnOneModel>())
            {
                oneOnOne.DisplayUser = oneOnOne.Facilitator?.Pk == CurrentUser.Pk ? oneOnOne.Participant : oneOnOne.Facilitator;
                OneOnOnePopulateList.Add(oneOnOne);
            }
            HasNoUpcomingList = IsDisplayNoUpcomingListMsg = OneOnOnePopulateList.Count == 0;
            IsLoading = false;
        }
        catch (Exception e)
        {
            _logger.ReportException(e);
            RefreshObj.IsNoDataFound = true;
        }
        finally
        {
            RefreshObj.DataRefresh = false;
            IsBusy = IsRefreshing = false;
        }
    }

    [RelayCommand]
    private async Task SwapTabs(string tab)
    {
        IsCompletedShowing = tab == "Completed";
        await LoadAsync();
    }

    [RelayCommand]
    private async Task Refresh()
    {
        await LoadAsync();
    }

    [RelayCommand]
    private async Task GoToDetails(OneOnOneModel oneOnOne)
    {
        await Shell.Current.GoToAsync("OneOnOneDetailsView", new Dictionary<string, object>
        {
            { OneOnOneDetailsViewModel.OneOnOnePkKey, oneOnOne.Pk },
            { OneOnOneDetailsViewModel.CurrentUserKey, CurrentUser },
        });
    }

    [RelayCommand]
    private Task OneOnOneFilters() => Task.CompletedTask;

    [RelayCommand]
    private Task AddOneOnOne() => Task.CompletedTask;
}
