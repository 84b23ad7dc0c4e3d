using System.Collections.ObjectModel;
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using DralaVan.Modules.Dashboard.Helpers;
using DralaVan.Modules.ManageEmployees.ViewModels;
using DralaVan.Shared.Enums;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Models;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;

namespace DralaVan.Modules.Dashboard.ViewModels;

/// <summary>
/// The manager's page that the manager tiles open (query "AppFeature": the tile's feature): a
/// picker of the manager's views (team, everyone, time off requests, time cards and their
/// exceptions) and the view picked, which the page reloads through the matching Update event.
/// </summary>
[QueryProperty(nameof(AppFeature), "AppFeature")]
[QueryProperty(nameof(RefreshData), "RefreshData")]
public partial class ManagerDashboardViewModel : ViewModelBase
{
    private readonly IAppUtil _appUtil;

    public event EventHandler UpdateTimeOff;
    public event EventHandler UpdateMyTeam;
    public event EventHandler UpdateTimeCards;
    public event EventHandler UpdateCriticalExceptions;
    public event EventHandler UpdateNonCriticalExceptions;
    public event EventHandler UpdateMissedPunchRequests;
    public event EventHandler UpdatePunchLocationRestrictions;

    [ObservableProperty] private string _appFeature;
    [ObservableProperty] private bool _refreshData;
    [ObservableProperty] private bool _hasPersonData;
    [ObservableProperty] private bool _hasNoSearchResults;
    [ObservableProperty] private bool _isSearchResultsVisible;
    [ObservableProperty] private string _selectedFilter;
    [ObservableProperty] private List<string> _managerViews;
    [ObservableProperty] private ObservableCollection<MyTeamModel> _searchResults;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsCurrentlyViewingMyTeam), nameof(IsCurrentlyViewingMyTeamOrEveryone), nameof(IsCurrentlyViewingTimeOff),
        nameof(IsCurrentlyViewingTimeCards), nameof(IsCurrentlyViewingCriticalExceptions), nameof(IsCurrentlyViewingNonCriticalExceptions),
        nameof(IsCurrentlyViewingMissedPunchRequests), nameof(IsCurrentlyViewingPunchLocationRestrictions))]
    private string _selectedView;

    private static string MyTeamView => TextHelper.GetText("MyTeam");
    private static string EveryoneView => TextHelper.GetText("ViewAllPeople");
    private static string TimeOffView => TextHelper.GetText("TimeOffRequests");
    private static string TimeCardsView => TextHelper.GetText("PayPeriodInsights");
    private static string CriticalView => TextHelper.GetText("CriticalExceptions");
    private static string NonCriticalView => TextHelper.GetText("NonCriticalExceptions");
    private static string MissedPunchView => TextHelper.GetText("MissedPunchRequests");
    private static string LocationView => TextHelper.GetText("PunchLocationRestrictions");

    public bool IsCurrentlyViewingMyTeam => SelectedView == MyTeamView;
    public bool IsCurrentlyViewingMyTeamOrEveryone => SelectedView == MyTeamView || SelectedView == EveryoneView;
    public bool IsCurrentlyViewingTimeOff => SelectedView == TimeOffView;
    public bool IsCurrentlyViewingTimeCards => SelectedView == TimeCardsView;
    public bool IsCurrentlyViewingCriticalExceptions => SelectedView == CriticalView;
    public bool IsCurrentlyViewingNonCriticalExceptions => SelectedView == NonCriticalView;
    public bool IsCurrentlyViewingMissedPunchRequests => SelectedView == MissedPunchView;
    public bool IsCurrentlyViewingPunchLocationRestrictions => SelectedView == LocationView;

    public ICommand SearchResultsListItemTappedCommand { get; }

    public ManagerDashboardViewModel(IAppUtil appUtil)
    {
        _appUtil = appUtil;
        // A found member opens as a member of the team list does.
        SearchResultsListItemTappedCommand = new Command<MyTeamModel>(member =>
            ResolveServiceHelper.GetService<MyTeamViewModel>().GoToDetailsCommand.Execute(member));
    }

    /// <summary>The views the manager's rights allow, and the one the tile asked for.</summary>
    public void Initialize()
    {
        var access = _appUtil.AuthorizedAccess;
        var views = new List<string>();
        if (access.HasManageMyTeam || access.HasManageEmployees)
            views.AddRange(new[] { MyTeamView, EveryoneView });
        if (access.HasApproveTimeOff)
            views.Add(TimeOffView);
        if (access.HasApproveTimeCard)
            views.AddRange(new[] { TimeCardsView, CriticalView, NonCriticalView, MissedPunchView, LocationView });
        ManagerViews = views;
        SelectedFilter = _appUtil.SelectedClient?.ClientDisplayName;
        SelectedView = AppFeature switch
        {
            nameof(Shared.Enums.AppFeature.ApproveTimeOffRequest) => TimeOffView,
            nameof(Shared.Enums.AppFeature.ApprovePayPeriods) => TimeCardsView,
            nameof(Shared.Enums.AppFeature.ViewAllPeople) => EveryoneView,
            _ => MyTeamView
        };
        if (!views.Contains(SelectedView))
            SelectedView = views.FirstOrDefault();
        HasPersonData = views.Any();
        RefreshData = false;
    }

    /// <summary>Loads the view that is picked.</summary>
    public void OnNavigatedTo() => RaiseUpdate();

    public Task InitializeManagerDashboard()
    {
        Initialize();
        OnNavigatedTo();
        return Task.CompletedTask;
    }

    partial void OnSelectedViewChanged(string value) => RaiseUpdate();

    private void RaiseUpdate()
    {
        if (IsCurrentlyViewingMyTeamOrEveryone) UpdateMyTeam?.Invoke(this, EventArgs.Empty);
        else if (IsCurrentlyViewingTimeOff) UpdateTimeOff?.Invoke(this, EventArgs.Empty);
        else if (IsCurrentlyViewingTimeCards) UpdateTimeCards?.Invoke(this, EventArgs.Empty);
        else if (IsCurrentlyViewingCriticalExceptions) UpdateCriticalExceptions?.Invoke(this, EventArgs.Empty);
        else if (IsCurrentlyViewingNonCriticalExceptions) UpdateNonCriticalExceptions?.Invoke(this, EventArgs.Empty);
        else if (IsCurrentlyViewingMissedPunchRequests) UpdateMissedPunchRequests?.Invoke(this, EventArgs.Empty);
        else if (IsCurrentlyViewingPunchLocationRestrictions) UpdatePunchLocationRestrictions?.Invoke(this, EventArgs.Empty);
    }
}
