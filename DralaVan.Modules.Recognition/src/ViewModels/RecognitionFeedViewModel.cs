/*
 * Holds the bindable state of the recognition feed screen: the loaded recognitions, the selected
 * filter, comment text and refresh and empty-result flags. Each private field marked
 * [ObservableProperty] is turned by the CommunityToolkit source generator into a public property
 * that raises change notifications, so views bind to the generated property names, not the fields.
 * The constructor passes the shared services to RecognitionBaseViewModel, seeds an empty
 * Recognition, starts a tenant feature fetch without waiting for it and copies the current user
 * context.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using DralaVan.Modules.Recognition.Services;
using DralaVan.Modules.Recognition.Views;
using DralaVan.Shared.Constants;
using DralaVan.Shared.Constants.Theme;
using DralaVan.Shared.Models.Engage.Response;
using DralaVan.Shared.Models.Recognition;
using DralaVan.Shared.Providers.Authentications.AdfsHandler;
using DralaVan.Shared.Providers.Authentications.Interfaces;
using DralaVan.Shared.Services;
using DralaVan.Shared.Services.AppFeatures;
using DralaVan.Shared.Services.DirectMessage;
using DralaVan.Shared.Services.Theme;
using DralaVan.Shared.Services.Theme.Enums;
using System.Collections.Concurrent;
using System.Collections.Immutable;
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;

namespace DralaVan.Modules.Recognition.ViewModels
{
    public partial class RecognitionFeedViewModel : RecognitionBaseViewModel
    {
        [ObservableProperty]
        private bool commentingEnabled;

        [ObservableProperty]
        private string comments = string.Empty;

        [ObservableProperty]
        private bool hasCommentsData;

        [ObservableProperty]
        private string message = string.Empty;

        /// <summary>
        /// Set to a new RecognitionModel in the constructor, so it is not null even before any
        /// recognition is chosen.
        /// </summary>
        [ObservableProperty]
        private RecognitionModel recognition;

        [ObservableProperty]
        private ObservableCollection<RecognitionModel> recognitionsList;

        [ObservableProperty]
        private bool refreshRecognitions;

        [ObservableProperty]
        private int totalCount;

        [ObservableProperty]
        private bool hasNoRecognitionsOfType;
        [ObservableProperty]
        private int noRecognitionsOfType;

        [ObservableProperty]
        private bool isRefreshing;

        [ObservableProperty]
        private bool isFilterChanged;

        /// <summary>
        /// An ImmutableList cannot be changed in place, so a new filter set has to be assigned as a
        /// whole, and that assignment is what raises the change notification.
        /// </summary>
        [ObservableProperty]
        private ImmutableList<string> recognitionFilters;

        [ObservableProperty]
        private string selectedFilter;

        [ObservableProperty]
        private ObservableCollection<RecognitionModel> recognitionsFeedList;

        [ObservableProperty]
        private IUserContext? talentDevFeatures;

        public RecognitionFeedViewModel(IRecognitionFeedView view, IRecognition recognitionService, IAppInsightsLogger appInsightsLogger, IFeatures features, IThemeManager themeManager, ISettingsService settings, IAnalytics analytics, IConnectedServices connectedServices, INavigationService navigation, IDirectMessageService directMessageService, IUserContextService userContextService)
            : base(view, recognitionService, settings, themeManager, analytics, connectedServices, navigation, userContextService)
        {
            Recognition = new RecognitionModel();
            // The fetch is not awaited, so the constructor returns and the view model can be used
            // before the tenant features arrive.
            features.RemoteGetByTenants(settings.TenantId).RunInBackground();
            // Copied once here; a different context later set on the service is not reflected
            // until this property is assigned again.
            TalentDevFeatures = userContextService.CurrentUserContext;
        }
    }
}
