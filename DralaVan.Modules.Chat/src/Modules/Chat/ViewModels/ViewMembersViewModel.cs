/*
 * Shows the members of a chat channel other than the current user, along with contact details
 * fetched for them. On navigation, the channel arrives as the "currentChannel" parameter. Its
 * members, minus the current user, become CurrentMembers. Their identities are sent in one call to
 * the mobile chat service, and a 200 response body is deserialized into CurrentContacts.
 * GoBackCommand returns to the previous page, while GoToManage goes back carrying the channel and
 * a flag for that page to act on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using Newtonsoft.Json;
using DralaVan.Shared.Config;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Models.Chat;
using DralaVan.Shared.PlatformInterfaces;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Services;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;
using Prism.Commands;
using Prism.Navigation;

namespace DralaVan.Modules.Chat.ViewModels
{
    public class ViewMembersViewModel : ViewModelBase
    {
        private readonly INavigationService _navigationService;
        private readonly IAppUtil _appUtil;
        private readonly IAppSettings _appSettings;
        private readonly IAppContext _appContext;
        private readonly IAuthenticatedApimClient _authenticatedApimClient;
        private readonly IMobileChatService _mobileChatService;
        private readonly IChatDataHelper _chatDataHelper;
        private readonly ITwilioChatHelper _twilioChatHelper;
        private readonly IActivityIndicator _activityIndicator;
        private readonly ILogger _logger;

        private Channel _currentChannel;
        private List<Member> _currentMembers;
        private List<ContactModel> _currentContacts;

        public Channel CurrentChannel
        {
            get => _currentChannel;
            set => SetProperty(ref _currentChannel, value);
        }

        public List<Member> CurrentMembers
        {
            get => _currentMembers;
            set => SetProperty(ref _currentMembers, value);
        }

        public List<ContactModel> CurrentContacts
        {
            get => _currentContacts;
            set => SetProperty(ref _currentContacts, value);
        }

        public DelegateCommand GoBackCommand { get; }
        public DelegateCommand GoToManage { get; }

        public ViewMembersViewModel(
            INavigationService navigationService,
            IAppUtil appUtil,
            IAppSettings appSettings,
            IAppContext appContext,
            IAuthenticatedApimClient authenticatedApimClient,
            IChatDataHelper chatDataHelper,
            ITwilioChatHelper twilioChatHelper,
            IActivityIndicator activityIndicator,
            ILogger logger) : base(navigationService)
        {
            _navigationService = navigationService;
            _appUtil = appUtil;
            _appSettings = appSettings;
            _appContext = appContext;
            _authenticatedApimClient = authenticatedApimClient;
            _chatDataHelper = chatDataHelper;
            _twilioChatHelper = twilioChatHelper;
            _activityIndicator = activityIndicator;
            _logger = logger;

            // The chat service is created once, when the view model is built, from the
            // authenticated APIM client and reused on every later navigation.
            _mobileChatService = _authenticatedApimClient.CreateService<IMobileChatService>();

            GoBackCommand = new DelegateCommand(async () =>
            {
                await _navigationService.GoBackAsync();
            });
            GoToManage = new DelegateCommand(async () =>
            {
                // The indicator is shown before navigating back and hidden only after GoBackAsync
                // completes; the null-conditional calls let the command run when no indicator is
                // supplied.
                _activityIndicator?.ShowActivityIndicator();
                // The previous page gets the channel under "channel" and the flag under
                // "navigatoToManageMembersView", so these keys must match exactly what that page
                // reads.
                var navigationParameters = new NavigationParameters
                {
                    {"channel", CurrentChannel},
                    {"navigatoToManageMembersView", true}
                };
                await _navigationService.GoBackAsync(navigationParameters);
                _activityIndicator?.HideActivityIndicator();
            });
        }

        /// <summary>
        /// async void: navigation does not wait for contacts to load; a failing service call is
        /// reported and leaves CurrentContacts unchanged.
        /// </summary>
        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            CurrentChannel = parameters.GetValue<Channel>("currentChannel");
            // Excluding IsCurrentUser means a channel holding only the current user yields an
            // empty list, which skips the service call below.
            CurrentMembers = CurrentChannel.Members.Where(m => !m.IsCurrentUser).ToList();

            var currentMembers = CurrentMembers?.Select(p => p.Identity).ToList();
            // An empty identity list returns early and leaves CurrentContacts as it was, for
            // example still null on the first navigation.
            if (currentMembers is null || !currentMembers.Any())
            {
                return;
            }
            try
            {
                // All identities go in a single request; a channel with three other members
                // produces one call carrying three identities.
                var response = await _mobileChatService.GetUserData(currentMembers);

                // With any status other than 200, CurrentContacts stays unchanged and nothing is
                // logged.
                if (response.StatusCode.Equals(HttpStatusCode.OK))
                {
                    CurrentContacts = JsonConvert.DeserializeObject<List<ContactModel>>(await response.Content.ReadAsStringAsync());
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the request or from deserialization are logged here instead of
                // rethrown, because an async void method has no caller that could observe them.
                _logger.ReportException(ex);
            }
        }

        private async void GoBack()
        {
            await _navigationService.GoBackAsync();
        }
    }
}
