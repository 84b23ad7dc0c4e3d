/*
 * Holds the bindable state for finding people and sending them a recognition: search text and
 * results, selected users and teams, the chosen badge, the comment, notification choices and
 * validity flags. Each [ObservableProperty] field is turned by the CommunityToolkit source
 * generator into a public property that raises change notifications when assigned. The constructor
 * only forwards its services to RecognitionBaseViewModel and sets nothing itself, so every field
 * keeps its declared default until assigned.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using DralaVan.Modules.Recognition.Services;
using DralaVan.Modules.Recognition.Views;
using DralaVan.Shared.Constants;
using DralaVan.Shared.Models.Recognition;
using DralaVan.Shared.Services;
using DralaVan.Shared.Services.Theme;
using System.Collections.ObjectModel;

namespace DralaVan.Modules.Recognition.ViewModels
{
    public partial class SearchRecognitionSendViewModel : RecognitionBaseViewModel
    {
        [ObservableProperty]
        private ObservableCollection<Badge> badges;

        [ObservableProperty]
        private bool hasNoSearchResults;

        [ObservableProperty]
        private bool hasSearchResults;

        [ObservableProperty]
        private bool isSearchResultsVisible;

        [ObservableProperty]
        private bool isSearching;

        [ObservableProperty]
        private string searchText = string.Empty;

        [ObservableProperty]
        private ObservableCollection<UserProfile> searchResults;

        [ObservableProperty]
        private ObservableCollection<UserProfile> usersToExclude;

        [ObservableProperty]
        private ObservableCollection<object> teamsToExclude;

        [ObservableProperty]
        private ObservableCollection<UserProfile> selectedUsers;

        /// <summary>
        /// The only collection created at declaration; the other collection fields stay null until
        /// something assigns them, so code reading them must handle null.
        /// </summary>
        [ObservableProperty]
        private ObservableCollection<object> selectedZallariaTeams = new();

        [ObservableProperty]
        private object? refreshObj;

        [ObservableProperty]
        private UserProfile? selectedSearchResult;

        [ObservableProperty]
        private bool hasEmployeeSelected;

        [ObservableProperty]
        private bool isBadgeSelected;

        [ObservableProperty]
        private Badge? selectedBadge;

        [ObservableProperty]
        private bool isValidRecord;

        /// <summary>
        /// Unsigned, so the count cannot go below zero; subtracting past zero wraps to a very large
        /// value in unchecked code.
        /// </summary>
        [ObservableProperty]
        private uint commentCharactersUsed;

        [ObservableProperty]
        private string comment = string.Empty;

        /// <summary>
        /// A plain List raises no collection events, so adding or removing items is not seen by
        /// bindings; only assigning a new list raises the property change.
        /// </summary>
        [ObservableProperty]
        private global::System.Collections.Generic.List<object> selectedUsersAndTeams;

        [ObservableProperty]
        private bool doNotifyManager;

        [ObservableProperty]
        private bool doNotifyTeam;

        [ObservableProperty]
        private bool doNotifyQuiet;

        [ObservableProperty]
        private UserProfile? selectedUser;

        [ObservableProperty]
        private object? selectedTeam;

        [ObservableProperty]
        private bool isNavigationBack;

        public SearchRecognitionSendViewModel(ISearchRecognitionSendView view, IRecognition recognitionService, ISettingsService settings, IThemeManager themeManager, IAnalytics analyticsService, IAppInsightsLogger logger, IConnectedServices connectedServices, INavigationService navigation, IUserContextService userContextService)
            : base(view, recognitionService, settings, themeManager, analyticsService, connectedServices, navigation, userContextService)
        {
        }
    }
}
