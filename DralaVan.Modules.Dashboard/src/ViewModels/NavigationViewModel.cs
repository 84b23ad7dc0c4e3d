using System.Collections.ObjectModel;
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using DralaVan.Modules.Dashboard.Helpers;
using DralaVan.Shared.Enums;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Models;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;

namespace DralaVan.Modules.Dashboard.ViewModels;

/// <summary>
/// The Menu tab: the signed-in user's features that are listed in the menu (ShowInMenu), then the
/// app's own pages, each entry opening as its dashboard tile does; the client switcher; and the
/// profile picture, which opens the profile.
/// </summary>
public partial class NavigationViewModel : ViewModelBase
{
    private readonly IAppUtil _appUtil;
    private readonly ILogger _logger;

    [ObservableProperty] private string _profilePictureUrl;
    [ObservableProperty] private ObservableCollection<MenuGroup> _menuItems;
    [ObservableProperty] private MenuItemModel _selectedTile;
    [ObservableProperty] private bool _canSelectClient;
    [ObservableProperty] private List<string> _clientNames;
    [ObservableProperty] private string _selectedClient;

    private bool _loadingSwitcher;

    public NavigationViewModel(IAppUtil appUtil, ILogger logger)
    {
        _appUtil = appUtil;
        _logger = logger;
    }

    /// <summary>The picture shown in the header: the same address as the dashboard's.</summary>
    public void ProfilePictureData()
    {
        if (_appUtil.AuthorizedAccess?.HasViewEmployeeProfile == true && _appUtil.SelectedClient != null)
            ProfilePictureUrl = $"{_appUtil.AuthResult?.PictureUrl}{EmployeeIdHelper.NewGuid(_appUtil.SelectedClient.EmployeeUid, _appUtil.SelectedClient.ClientId)}/photo";
    }

    /// <summary>The user's dashboard features marked ShowInMenu, then settings, about and sign out.</summary>
    public void BuildMenuItems()
    {
        var features = (_appUtil.Features ?? new ObservableCollection<FeatureDataModel>())
            .Where(f => f.ShowInMenu)
            .Select(f => new MenuItemModel { Feature = f, Title = f.Title });
        var general = new[] { (AppFeature.Settings, "Settings"), (AppFeature.AboutMain, "AboutDralaVan"), (AppFeature.SignOut, "SignOut") }
            .Select(f => new MenuItemModel
            {
                Feature = new FeatureDataModel { AppFeature = f.Item1 },
                Title = TextHelper.GetText(f.Item2)
            });
        MenuItems = new ObservableCollection<MenuGroup>
        {
            new(TextHelper.GetText("Features"), features),
            new(TextHelper.GetText("General"), general)
        };
    }

    /// <summary>The clients the user can switch between; the switcher shows when there are several.</summary>
    public Task LoadSwitcherData()
    {
        _loadingSwitcher = true;
        var clients = _appUtil.ActiveClients ?? new List<ClientModel>();
        ClientNames = clients.Select(c => c.ClientDisplayName).ToList();
        CanSelectClient = clients.Count > 1;
        SelectedClient = _appUtil.SelectedClient?.ClientDisplayName;
        _loadingSwitcher = false;
        return Task.CompletedTask;
    }

    public Task OnNavigatedTo()
    {
        DoNotRefreshOnBackNavigation = false;
        return Task.CompletedTask;
    }

    /// <summary>
    /// Picking another client makes it the selected one, with its permissions, and reloads the
    /// dashboard's tiles for it (InitializeTiles).
    /// </summary>
    partial void OnSelectedClientChanged(string value)
    {
        if (_loadingSwitcher || value == null || value == _appUtil.SelectedClient?.ClientDisplayName)
            return;
        var client = _appUtil.ActiveClients?.FirstOrDefault(c => c.ClientDisplayName == value);
        if (client == null)
            return;
        _appUtil.SelectedClient = client;
        var privilege = _appUtil.AuthResult?.ClientPrivileges?.FirstOrDefault(p => p.Client?.ClientId == client.ClientId);
        if (privilege != null)
            _appUtil.AuthorizedAccess = privilege.AuthorizedAccess;
        _appUtil.FeedData = null;
        _appUtil.HasAccrualsLoaded = false;
        _logger.TrackEvent("User switched client");
        MainThread.BeginInvokeOnMainThread(async () =>
            await Shell.Current.GoToAsync("//MainTabBar/Home", new Dictionary<string, object> { { "InitializeTiles", true } }));
    }

    /// <summary>An entry opens as its dashboard tile does (DashboardViewModel.GoToFeature).</summary>
    public ICommand SelectedMenuChanged => new Command<MenuItemModel>(async item =>
    {
        if (item == null)
            return;
        if (!await CheckSession())
        {
            SetOnLoginPage(false);
            await NavigateToLogin();
            return;
        }
        ResolveServiceHelper.GetService<DashboardViewModel>().GoToFeature(item.Feature);
    });

    [RelayCommand]
    private async Task NavigateToProfile()
    {
        if (_appUtil.AuthorizedAccess.IsTerminatedEmployee || _appUtil.AuthorizedAccess.HasPayDocumentsOnly)
            return;
        if (await CheckSession())
            await Shell.Current.GoToAsync("MyProfileView");
        else
            await NavigateToLogin();
    }
}
