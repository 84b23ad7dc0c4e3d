/*
 * Runs a people-and-team search screen that queries as the user types and sends the tapped result
 * back to the previous page. OnNavigatedTo builds the exclusion lists from the SelectedUsers and
 * SelectedZallariaTeams navigation values plus the current user, and every later query passes
 * those lists. Text changes go through SearchTextChangedCommand into SearchTextChangingAsync. Once
 * the text is long enough and has really changed, it fires Search. Search drops stale replies and
 * passes fresh ones to AddToSearchResults, which rebuilds the list and the visibility flags.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Maui.Core.Extensions;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using DralaVan.Modules.Recognition.Services;
using DralaVan.Shared;
using DralaVan.Modules.Recognition.Helpers;
using DralaVan.Shared.Config;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Models.Recognition;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;

namespace DralaVan.Modules.Recognition.ViewModels;

[QueryProperty("SelectedUsers", "SelectedUsers")]
[QueryProperty("SelectedZallariaTeams", "SelectedZallariaTeams")]
public partial class EmployeeSearchViewModel : ViewModelBase
{
    private readonly IRecognitionHcmClient _recognitionHcmClient;
    private readonly IAppUtil _appUtil;
    private readonly IAppConfiguration _appConfig;
    private readonly IAlertsHelper _alertsHelper;
    private readonly ILogger _logger;
    private readonly IRecognition _service;
    private readonly ITalentApiClient _talentApiClient;

    /// <summary>
    /// Minimum untrimmed text length before a query is sent; shorter text clears the results
    /// instead.
    /// </summary>
    private const int TRIGGER_COUNT = 2;

    [ObservableProperty]
    public string? _searchText;

    [ObservableProperty]
    private List<Badge>? _badges;

    [ObservableProperty]
    private bool _hasNoSearchResults;

    [ObservableProperty]
    private bool _hasSearchResults;

    [ObservableProperty]
    private bool _isSearchResultsVisible;

    [ObservableProperty]
    public bool _isSearching;

    [ObservableProperty]
    private ObservableCollection<GenericProfile>? _searchResults;

    /// <summary>
    /// User ids the query leaves out, set in OnNavigatedTo; the current user is always appended
    /// there.
    /// </summary>
    [ObservableProperty]
    private List<int>? _usersToExclude;

    [ObservableProperty]
    private List<string>? _teamsToExclude;

    /// <summary>
    /// Filled from the "SelectedUsers" navigation query value and only read in OnNavigatedTo, where
    /// it is copied.
    /// </summary>
    [ObservableProperty]
    private List<int>? _selectedUsers;

    [ObservableProperty]
    private List<string>? _selectedZallariaTeams;

        public System.Windows.Input.ICommand SearchTextChangedCommand { get; set; }
        public System.Windows.Input.ICommand SearchResultsListItemTappedCommand { get; set; }

        #region Constructors and Initialization
        public EmployeeSearchViewModel(IAppUtil appUtil, IAppConfiguration appConfig,
            IAlertsHelper alertsHelper, IRecognitionHcmClient recognitionHcmClient, ILogger logger, ITalentApiClient talentApiClient)
        {
            _appUtil = appUtil;
            _appConfig = appConfig;
            _alertsHelper = alertsHelper;
            _recognitionHcmClient = recognitionHcmClient;
            _logger = logger;
            _service = _recognitionHcmClient.CreateService<IRecognition>();
            _talentApiClient = talentApiClient;

            // The lambda awaits the handler, which catches its own exceptions and shows an alert,
            // so failures don't escape the command.
            SearchTextChangedCommand = new Command<TextChangedEventArgs>(async (args) => await SearchTextChangingAsync(args));
            SearchResultsListItemTappedCommand = new RelayCommand<GenericProfile>(async (args) => await SearchResultsListItemTappedAsync(args));
        }
        #endregion

        #region Command Actions
        [RelayCommand]
        private void ClearSearchTapped() => SearchText = null;
        #endregion

        #region Async Tasks

        /// <summary>
        /// Example: old text "ab", new text "ab " gives equal trimmed values, so no new query runs;
        /// new text "a" clears the results.
        /// </summary>
        private async Task SearchTextChangingAsync(object? args)
        {
            try
            {
                if (args is TextChangedEventArgs changedEvent)
                {
                    SearchText = changedEvent.NewTextValue;

                    var oldText = changedEvent.OldTextValue?.Trim();
                    var currentText = SearchText?.Trim();

                    // The length test uses the untrimmed text, so two spaces pass it and reach the
                    // query stage, where they trim to an empty search string.
                    if (string.IsNullOrEmpty(SearchText) || SearchText?.Length < TRIGGER_COUNT)
                    {
                        IsSearchResultsVisible = false;
                        IsSearching = false;
                        SearchResults = new ObservableCollection<GenericProfile>(new List<GenericProfile>());
                        HasSearchResults = false;
                        return;
                    }

                    // Search is async void and is not awaited, so several queries can be in flight
                    // at once; Search discards any reply whose text no longer matches.
                    if (SearchText.Length >= TRIGGER_COUNT && currentText != oldText)
                        Search(currentText);
                }
            }
            catch (Exception)
            {
                await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("Error"), TextHelper.GetText("UnknownError"), TextHelper.GetText("Ok"));
            }
        }

        private async Task SearchResultsListItemTappedAsync(GenericProfile e)
        {
            // The HasNoSearchResults check stops the placeholder "no results" profile from being
            // returned as a real selection.
            if (e is Profile userProfile && !HasNoSearchResults)
            {
                var navigationParameters = new Dictionary<string, object>
                {
                    { "SelectedUser", userProfile },
                    { "SelectedTeam", null },
                    { "IsNavigationBack", true }
                };
                // ".." pops one page, and the dictionary reaches that page as query parameters
                // with exactly one of user or team non-null.
                await Shell.Current.GoToAsync("..", navigationParameters);
            }
            else if (e is ZallariaTeam zallariaTeam && !HasNoSearchResults)
            {
                var navigationParameters = new Dictionary<string, object>
                {
                    { "SelectedUser", null },
                    { "SelectedTeam", zallariaTeam },
                    { "IsNavigationBack", true }
                };
                await Shell.Current.GoToAsync("..", navigationParameters);
            }
        }
        /// <summary>
        ///  Search query for Recognition Users and Teams
        /// </summary>
        private async void Search(string searchText)
        {
            try
            {
                IsSearching = true;
                // IsSearching stays true until AddToSearchResults or HandleError resets it.
                var results = await _talentApiClient.SendQueryAsync<UserAndZallariaTeamProfiles>(Queries.GetUsersAndTeamsQuery(searchText, UsersToExclude, TeamsToExclude));

                // The text has changed since this query was sent, so its results are no longer
                // wanted.
                if (searchText != SearchText?.Trim())
                    return;

                // This point is reached only when the reply still matches the current trimmed
                // text, so older replies can't overwrite newer ones.
                AddToSearchResults(results);

                _logger.TrackEvent("Performed Recognition Employee and Team Search:", new Dictionary<string, string>
                {
                    { "searchText", searchText  }
                });
            }
            catch (AppNetworkError ne)
            {
                _logger.ReportException(ne);
                // HandleError only clears IsSearching so the busy indicator stops before the alert
                // appears.
                HandleError(ne);
                await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("ConnectionFailed"), TextHelper.GetText("NoConnection"), TextHelper.GetText("Ok"));
            }
            catch (Exception exc)
            {
                // The search text is logged with the failure so failing queries can be matched to
                // their input.
                _logger.TrackEvent("Failure: Recognition Employee and Team GraphQL failed", new Dictionary<string, string>
                {
                    { "Recognition Employee and Team Search Error", searchText  }
                });
                _logger.ReportException(exc);
                HandleError(exc);
                await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("Error"), TextHelper.GetText("UnknownError"), TextHelper.GetText("Ok"));
            }
        }

        private void AddToSearchResults(UserAndZallariaTeamProfiles userProfilesAndTeams)
        {
            // A new collection is assigned rather than the old one cleared, so the bound list is
            // replaced whole by a single property change.
            SearchResults = new ObservableCollection<GenericProfile>();

            IsSearching = false;
            IsSearchResultsVisible = true;

            // When both profiles and teams come back empty, a single placeholder Profile carrying
            // the "NoSearchResults" text becomes the only row.
            if (userProfilesAndTeams.Profiles.Edges.Count == 0 && userProfilesAndTeams.ZallariaTeams.Edges.Count == 0)
            {
                var emptyProfile = new Profile
                {
                    FirstName = TextHelper.GetText("NoSearchResults"),
                    LastName = string.Empty
                };
                SearchResults.Add(emptyProfile);
                HasNoSearchResults = true;
            }
            else
            {
                // Teams are added before people, so teams appear first in the list.
                foreach (var node in userProfilesAndTeams.ZallariaTeams.Edges)
                {
                    SearchResults.Add(node.Node);
                }

                foreach (var node in userProfilesAndTeams.Profiles.Edges)
                {
                    SearchResults.Add(node.Node);
                }

                HasNoSearchResults = false;
            }

            // This is set even for the placeholder row; HasNoSearchResults is what tells an empty
            // reply apart.
            HasSearchResults = true;
        }

        public void HandleError(Exception exc) => IsSearching = false;

        public async Task OnNavigatedTo()
        {
            try
            {
                // The lists are rebuilt on each navigation, so exclusions from an earlier visit
                // don't carry over.
                UsersToExclude = new List<int>();
                TeamsToExclude = new List<string>();

                List<int> userCopyList = new();
                List<string> teamCopyList = new();

                if (SelectedUsers != null)
                {
                    // The list is copied so that adding the current user below does not change the
                    // caller's SelectedUsers list.
                    userCopyList = new List<int>(SelectedUsers);
                }
                
                if(SelectedZallariaTeams != null)
                {
                    teamCopyList = new List<string>(SelectedZallariaTeams);
                }
                UsersToExclude = userCopyList;
                TeamsToExclude = teamCopyList;

                //Exclude current user by default
                UsersToExclude.Add(_appUtil.RecognitionUserProfile.Id);
            }
            catch (Exception e)
            {
                // Errors here are only written to the console, and the exclusion lists are left in
                // whatever state they reached.
                Console.WriteLine(e.Message);
            }
        }

        #endregion
    
}
