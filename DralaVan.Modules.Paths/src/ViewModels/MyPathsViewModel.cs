using System.Collections.ObjectModel;
using System.Text.Json;
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using DralaVan.Modules.Paths.Models;
using DralaVan.Modules.Paths.Resources;
using DralaVan.Modules.Paths.Services;
using DralaVan.Shared.Logging;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.ViewModels;

namespace DralaVan.Modules.Paths.ViewModels;

/// <summary>
/// The person's paths: current and completed tabs from their collections; with none (or on
/// explore) the starter collections, the manager's or the non-manager's, whichever the server
/// sends. Tapping a path or a collection opens it in the browser.
/// </summary>
public partial class MyPathsViewModel : ViewModelBase
{
    private static readonly Color SelectedTabColor = Color.FromRgb(24, 102, 122);
    private static readonly JsonSerializerOptions JsonOptions = new() { PropertyNameCaseInsensitive = true };

    private readonly IPathsService _pathsService;
    private readonly ILogger _logger;
    private bool _isCurrentTab = true;

    [ObservableProperty] private string _kabobName = "ico_kabob";
    [ObservableProperty] private string _pathsViewTitle = Lang.ResourceManager.GetString("PathsTitle");
    [ObservableProperty] private bool _isMyPathsViewVisible;
    [ObservableProperty] private bool _isIEManagerViewVisible;
    [ObservableProperty] private bool _isIENonManagerViewVisible;
    [ObservableProperty] private Color _underlineColorCurrentTab = SelectedTabColor;
    [ObservableProperty] private Color _underlineColorCompletedTab = Colors.Transparent;
    [ObservableProperty] private bool _isEmptyStateVisibleCurrent;
    [ObservableProperty] private bool _isContentAreaVisible;
    [ObservableProperty] private bool _isEmptyStateVisibleCompleted;
    [ObservableProperty] private bool _isCompletedContentAreaVisible;
    [ObservableProperty] private bool _isRefreshing;
    [ObservableProperty] private ObservableCollection<UserCollection> _inProgressCollections = new();
    [ObservableProperty] private ObservableCollection<UserCollection> _completedUserCollections = new();
    [ObservableProperty] private ObservableCollection<InitialExperienceModel> _managerNonToolkitContent = new();
    [ObservableProperty] private ObservableCollection<InitialExperienceModel> _managerToolkitContent = new();
    [ObservableProperty] private ObservableCollection<InitialExperienceModel> _nonManagerContent = new();

    public MyPathsViewModel(IAuthenticatedApimClient apimClient, ILogger logger)
    {
        _pathsService = apimClient.CreateService<IPathsService>();
        _logger = logger;
    }

    /// <summary>Loads the collections; true once the page has something to show.</summary>
    public async Task<bool> InitializeAsync()
    {
        try
        {
            var collections = Read<List<UserCollection>>(await _pathsService.GetUserCollectionsAsync()) ?? new List<UserCollection>();
            var completed = collections.Where(c => c.Progress >= 100 || !string.IsNullOrEmpty(c.CompletedOn)).ToList();
            var inProgress = collections.Except(completed).ToList();
            for (var i = 0; i < inProgress.Count; i++) inProgress[i].Index = i;
            for (var i = 0; i < completed.Count; i++) completed[i].Index = i;
            InProgressCollections = new ObservableCollection<UserCollection>(inProgress);
            CompletedUserCollections = new ObservableCollection<UserCollection>(completed);

            if (collections.Count == 0)
                await ShowInitialExperience();
            else
                ShowMyPaths();
            return true;
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
            return false;
        }
        finally
        {
            IsRefreshing = false;
        }
    }

    private static T Read<T>(object response) =>
        response == null ? default : JsonSerializer.Deserialize<T>(response.ToString(), JsonOptions);

    private async Task ShowInitialExperience()
    {
        var starter = Read<IEResponse>(await _pathsService.GetInitialExperienceAsync());
        var manager = starter?.ManagerContent ?? new List<InitialExperienceModel>();
        // The first manager collection is the path to start with; the rest make the toolkit.
        ManagerNonToolkitContent = new ObservableCollection<InitialExperienceModel>(manager.Take(1));
        ManagerToolkitContent = new ObservableCollection<InitialExperienceModel>(manager.Skip(1));
        NonManagerContent = new ObservableCollection<InitialExperienceModel>(starter?.NonManagerContent ?? new List<InitialExperienceModel>());
        IsMyPathsViewVisible = false;
        IsIEManagerViewVisible = manager.Count > 0;
        IsIENonManagerViewVisible = manager.Count == 0;
    }

    private void ShowMyPaths()
    {
        IsIEManagerViewVisible = false;
        IsIENonManagerViewVisible = false;
        IsMyPathsViewVisible = true;
        UnderlineColorCurrentTab = _isCurrentTab ? SelectedTabColor : Colors.Transparent;
        UnderlineColorCompletedTab = _isCurrentTab ? Colors.Transparent : SelectedTabColor;
        IsContentAreaVisible = _isCurrentTab && InProgressCollections.Count > 0;
        IsEmptyStateVisibleCurrent = _isCurrentTab && InProgressCollections.Count == 0;
        IsCompletedContentAreaVisible = !_isCurrentTab && CompletedUserCollections.Count > 0;
        IsEmptyStateVisibleCompleted = !_isCurrentTab && CompletedUserCollections.Count == 0;
    }

    [RelayCommand]
    private void CurrentTab()
    {
        _isCurrentTab = true;
        ShowMyPaths();
    }

    [RelayCommand]
    private void CompletedTab()
    {
        _isCurrentTab = false;
        ShowMyPaths();
    }

    [RelayCommand]
    private async Task Refresh() => await InitializeAsync();

    public ICommand OnExploreTappedCommand => new AsyncRelayCommand(ShowInitialExperience);

    public ICommand OnExploreTappedCommandIE => new Command(ShowMyPaths);

    [RelayCommand]
    private async Task OpenPath(UserCollection collection)
    {
        if (!string.IsNullOrEmpty(collection?.CollectionPermalink))
            await Browser.Default.OpenAsync(collection.CollectionPermalink, BrowserLaunchMode.External);
    }

    public ICommand OnCollectionTappedCommand => new AsyncRelayCommand<InitialExperienceModel>(OpenCollection);

    private async Task OpenCollection(InitialExperienceModel collection)
    {
        if (!string.IsNullOrEmpty(collection?.Permalink))
            await Browser.Default.OpenAsync(collection.Permalink, BrowserLaunchMode.External);
    }
}
