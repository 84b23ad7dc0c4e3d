using Microsoft.Maui.Dispatching;
using DralaVan.Shared.Enums;
using DralaVan.Shared.ManageEmployees.Models;
using DralaVan.Shared.Models;
using DralaVan.Shared.Models.AutoRun;
using DralaVan.Shared.Models.Celebrations;
using DralaVan.Shared.Models.Chat;
using DralaVan.Shared.Models.CompanyDirectory;
using DralaVan.Shared.Models.CompanyEngagement;
using DralaVan.Shared.Models.CompanyNews;
using DralaVan.Shared.Models.ConversationalAssistant;
using DralaVan.Shared.Models.LearningManagmentSystem;
using DralaVan.Shared.Models.ManageEmployees;
using DralaVan.Shared.Models.Pay;
using DralaVan.Shared.Models.Recognition;
using DralaVan.Shared.Models.Schedule;
using DralaVan.Shared.Models.TasksAndNotifications;
using DralaVan.Shared.Models.TimeCard;
using DralaVan.Shared.Models.TimeOff;
using System.Collections.ObjectModel;

using System.Globalization;
using CommunityToolkit.Mvvm.Messaging;
using DralaVan.Shared.Messages;

namespace DralaVan.Shared.Utilities.Implementations
{
    /// <summary>
    /// The app's one IAppUtil (registered by MauiProgram): the signed-in user's session, rights
    /// and data shared between screens, and the session timer that ends the session when the
    /// access token expires.
    /// </summary>
    public class AppUtil : IAppUtil
    {
        public string TempPassword { get; set; }
        public int SessionTimerTickCount { get; set; }
        public AccessCredentials Credentials { get; set; }
        public IDispatcherTimer RefreshTokenTimer { get; set; }
        public bool IsInternalUser { get; set; }
        public UserInfo UserInfo { get; set; }
        public List<ClientModel> ActiveClients { get; set; }
        public ClientModel SelectedClient { get; set; }
        public AuthResult AuthResult { get; set; }
        public AuthorizedAccess AuthorizedAccess { get; set; }
        public Microsoft.Maui.Devices.Sensors.Location StoredLocation { get; set; }
        public string XimbleToken { get; set; }
        public bool HideActivityIndicator { get; set; }
        public SSOIdentityProviderInfo SSOIdentityProviderInfo { get; set; }
        public ObservableCollection<FeatureDataModel> Features { get; set; }
        public string NextPayDate { get; set; }
        public List<NextAutoRun> NextAutoRuns { get; set; }
        public FeedPosts FeedPosts { get; set; }
        public List<FeedPost> PinnedPosts { get; set; }
        public ObservableCollection<PayStubModel> AllPaystubs { get; set; }
        public ObservableCollection<PayStubDocumentModel> AllPaystubDocuments { get; set; }
        public DirectoryConfiguration DirectoryConfiguration { get; set; }
        public RecognitionAuthToken RecognitionAuthToken { get; set; }
        public UserProfile RecognitionUserProfile { get; set; }
        public RecognitionPaginatedResult<RecognitionModel> Recognitions { get; set; }
        public RecognitionPaginatedResult<Badge> RecognitionBadges { get; set; }
        public ObservableCollection<EmployeeTask> EmployeeTasks { get; set; }
        public ObservableCollection<Article> Articles { get; set; }
        public bool ProfilePictureUpdated { get; set; }
        public bool HasAccruals { get; set; }
        public bool HasAccrualsLoaded { get; set; }
        public TimeOffAccrualModel TimeOffAccruals { get; set; }
        public List<AccrualBalancesModel> AccrualBalances { get; set; }
        public List<ManageTimeOffRequest> ManageTimeOffRequests { get; set; }
        public ClientPayPeriodReviewList ManageTimeCardApprovals { get; set; }
        public PayPeriodInsightsSummary PayPeriodInsightsSummary { get; set; }
        public int EmployeesCountWithIsTimeCardUnapproved { get; set; }
        public TimeInsightsSummary ManageTimeInsightsEmployees { get; set; }
        public List<EmployeePayPeriodReview> EmployeeTimeCardList { get; set; }
        public List<UserCalendarEventModel> MySchedule { get; set; }
        public ManageTimeOffRequest SelectedManageTimeOffRequest { get; set; }
        public string SelectedManageTimeOffRequestOldStatus { get; set; }
        public string MessageType { get; set; }
        public string MessageArg1 { get; set; }
        public string MessageTag { get; set; }
        public ObservableCollection<MyTeamModel> MyTeam { get; set; }
        public ObservableCollection<MyTeamModel> ManageEmployees { get; set; }
        public List<ViewTimeOffRuleModel> ViewTimeOffRuleList { get; set; }
        public TimeOffRulesResponseModel TimeOffRuleList { get; set; }
        public List<DayRestrictionsIncrementInfo> TimeOffRuleDayIncrementInfo { get; set; }
        public bool IsMyTeamOnly { get; set; }
        public Dictionary<string, List<string>> MyTeamFilters { get; set; }
        public AppFeature LoadedFeature { get; set; }
        public string TenantId { get; set; }
        public string PersonId { get; set; }
        public NextShiftDetails ShiftDetails { get; set; }
        public bool HasCurrentPayPeriodExceptions { get; set; }
        public bool HasPreviousPayPeriodExceptions { get; set; }
        public bool PunchWasRestricted { get; set; }
        public DateTime LastPunchCreatedTimeOnDevice { get; set; }
        public Punch LastPunch { get; set; }
        public PunchResponse LastPunchResponse { get; set; }
        public Punch LastPunchOnHome { get; set; }
        public DateTime ServerTime { get; set; }
        public bool RefreshManagerTimeCard { get; set; }
        public bool RefreshTimeSheet { get; set; }
        public bool RefreshPayCard { get; set; }
        public bool RefreshAccessEarnedWages { get; set; }
        public bool RefreshAllGroups { get; set; }
        public ManageEmployeeProfileModel SelectedEmployee { get; set; }
        public UserSettings UserSettings { get; set; }
        public FeedInfo FeedData { get; set; }
        public Dictionary<string, bool> FeatureFlagDictionary { get; set; }
        public bool HasActivityTypes { get; set; }
        public bool OnMFAScreen { get; set; }
        public bool OnLoginScreen { get; set; }
        public bool OnSSOLoginScreen { get; set; }
        public bool UsernameChanged { get; set; }
        public string CurrentUsername { get; set; }
        public string CurrentUserId { get; set; }
        public bool IsValidSession { get; set; }
        public bool SessionTimedOut { get; set; }
        public bool IsValidRecognitionSession { get; set; }
        public string CurrentChatUserId { get; set; }
        public bool ChatSdkRegistrationInitialized { get; set; }
        public bool ChatSdkSyncCompleted { get; set; }
        public bool HasChannels { get; set; }
        public ChatDataModel ChatData { get; set; }
        public Dictionary<string, Member> ChatUsers { get; set; }
        public bool ConversationLoaded { get; set; }
        public string ResetUnreadMessageCountOnChannelId { get; set; }
        public bool ResetUnreadMessagesOnChannel { get; set; }
        public bool ShouldUpdateChatList { get; set; }
        public TwilioNotificationModel ChatNotificationData { get; set; }
        public int UnreadChatMessagesCount { get; set; }
        public int UnreadFeedPostsCount { get; set; }
        public bool RefreshChatList { get; set; }
        public bool ShouldRefreshExpenseReports { get; set; }
        public object ReceiptImage { get; set; }
        public long? UserProfileforDepartment { get; set; }
        public bool PunchSyncStatus { get; set; }
        public PunchInformation PunchInformation { get; set; }
        public QuaviVoResponseModel PayCardWalletUserData { get; set; }
        public QuaviVoResponseModel AccessEarnedUserData { get; set; }
        public DateTime EWALinkGeneratedTime { get; set; }
        public DateTime PaycardLinkGeneratedTime { get; set; }
        public bool HasEarnedWageAccessApiError { get; set; }
        public bool HasPaycardApiError { get; set; }
        public bool IsExpenseAdminAvailable { get; set; }
        public object NewReceiptNavData { get; set; }
        public List<LookupItem> LookupItems { get; set; }
        public EngagePermissions EngagePermissionsList { get; set; }
        public List<FilterType> SelectedCompanyEnagementFilters { get; set; }
        public bool EngagementPostCreatedByMeFilter { get; set; }
        public List<AllowedReactionType> AllowedReactionTypes { get; set; }
        public bool RefreshEngageFeedSelectedPost { get; set; }
        public Guid FeedId { get; set; }
        public bool GroupSelected { get; set; }
        public bool GroupCreated { get; set; }
        public bool HasEngageRecognition { get; set; }
        public bool HasCelebrationSettingsLoaded { get; set; }
        public bool CelebrationsUpdated { get; set; }
        public CelebrationSettings CelebrationSettings { get; set; }
        public bool HasCelebrationsCardDataLoaded { get; set; }
        public Guid? DeletedCelebrationPostId { get; set; }
        public bool IsCelebrationsMessageType { get; set; }
        public bool IsRecognizeCreated { get; set; }
        public List<UserBusinessNameModel> UserBusinessNameModel { get; set; }
        public ObservableCollection<CheckBoxListItem> FilterCache { get; set; }
        public ObservableCollection<AssistantConversationItem> Conversations { get; set; }
        public Guid ConversationId { get; set; }
        public Microsoft.Maui.Controls.ShellNavigationState PreviousShellContent { get; set; }
        public bool IsAssistantInDefaultView { get; set; }
        public bool? HasAccessToAssistantWmpdTool { get; set; }
        public AssignedCourseCounts AssignedCourseCounts { get; set; }
        public ObservableCollection<AssignedCourse> AssignedCourses { get; set; }

        #region Session

        public void InitializeSessionTimer(string callerName)
        {
            RefreshTokenTimer?.Stop();
            SessionTimerTickCount = 0;
            IsValidSession = true;
            SessionTimedOut = false;
            RefreshTokenTimer = Application.Current?.Dispatcher.CreateTimer();
            if (RefreshTokenTimer == null)
                return;
            RefreshTokenTimer.Interval = TimeSpan.FromMinutes(1);
            RefreshTokenTimer.Tick += async (s, e) =>
            {
                SessionTimerTickCount++;
                // The session lasts the user's time-out (minutes, from sign-in).
                if (UserInfo != null && UserInfo.TimeOut > 0 && SessionTimerTickCount >= UserInfo.TimeOut)
                {
                    await ExpiredSession();
                    return;
                }
                // The access token is renewed before the next tick would find it expired.
                var credentialsMaintainer = DralaVan.Shared.Helpers.ResolveServiceHelper.Services?.GetService(typeof(DralaVan.Shared.Security.IAccessCredentialsMaintainer)) as DralaVan.Shared.Security.IAccessCredentialsMaintainer;
                if (credentialsMaintainer != null && Credentials != null && Credentials.Expires != default
                    && Credentials.GetTimeToExpiration() <= RefreshTokenTimer.Interval)
                    await credentialsMaintainer.RefreshAccessTokenOnDemandAsync();
                if (!await HasValidSession())
                    await ExpiredSession();
            };
            RefreshTokenTimer.Start();
        }

        public async Task InvokeSessionTimer(string eventName)
        {
            if (RefreshTokenTimer == null || !IsValidSession)
                return;
            if (!await HasValidSession())
                await ExpiredSession();
            else
                RefreshTokenTimer.Start();
        }

        public Task RevokeSessionTimer(string eventName)
        {
            RefreshTokenTimer?.Stop();
            return Task.CompletedTask;
        }

        public Task<bool> HasValidSession()
        {
            var valid = IsValidSession && Credentials != null &&
                        (Credentials.Expires == default || Credentials.Expires > DateTimeOffset.Now);
            return Task.FromResult(valid);
        }

        public Task<bool> HasValidRecognitionSession()
        {
            var valid = IsValidRecognitionSession && !string.IsNullOrEmpty(RecognitionAuthToken?.token) &&
                        (!DateTimeOffset.TryParse(RecognitionAuthToken.expires, CultureInfo.InvariantCulture, DateTimeStyles.None, out var expires) || expires > DateTimeOffset.Now);
            return Task.FromResult(valid);
        }

        public void LogoutApp()
        {
            RefreshTokenTimer?.Stop();
            RefreshTokenTimer = null;
            SessionTimerTickCount = 0;
            IsValidSession = false;
            IsValidRecognitionSession = false;
            Credentials = null;
            TempPassword = null;
            AuthResult = null;
            UserInfo = null;
            AuthorizedAccess = null;
            ActiveClients = null;
            SelectedClient = null;
            CurrentUserId = null;
            RecognitionAuthToken = null;
            Features = null;
            FeatureFlagDictionary = null;
            UserSettings = null;
            ResetChatData();
            WeakReferenceMessenger.Default.Send(new TabBarContentVisibilityMessage("ShowHideTabBarContent"));
        }

        public async Task ShowLoginPage()
        {
            LogoutApp();
            await Shell.Current.GoToAsync("//LoginTabBar/Login");
        }

        public async Task LogoutOnSessionExpiry()
        {
            SessionTimedOut = true;
            await ShowLoginPage();
        }

        public Task ExpiredSession() => LogoutOnSessionExpiry();

        #endregion

        #region Features

        public bool HasBswiftFeature() => AuthorizedAccess?.HasAccessBenefitsAdvisor == true;
        public bool HasPerformBenefitsFeature() => AuthorizedAccess?.HasBenefits == true;
        public bool HasGarvenoFlockBenefitsFeature() => AuthorizedAccess?.HasViewGarvenoFlockBenefits == true;

        /// <summary>
        /// Scheduling access counts unless the user's schedule settings, once loaded (by the
        /// Schedule tile), say the user doesn't exist in the scheduling system.
        /// </summary>
        public bool HasScheduleFeature() =>
            AuthorizedAccess != null && (AuthorizedAccess.HasZallariaScheduling || AuthorizedAccess.HasZallariaSchedulingAdmin) &&
            UserSettings?.NotExistInTalvivan != true;

        public bool HasRecognitionFeature() => AuthorizedAccess != null &&
            (AuthorizedAccess.HasRecognitionAdminAccess || AuthorizedAccess.HasRecognitionManagerAccess || AuthorizedAccess.HasRecognitionEmployeeAccess);

        public bool HasReviewFeature() => AuthorizedAccess != null &&
            (AuthorizedAccess.HasReviewAdminAccess || AuthorizedAccess.HasReviewManagerAccess || AuthorizedAccess.HasReviewEmployeeAccess);

        public bool HasTimeOffFeature() => AuthorizedAccess != null &&
            (AuthorizedAccess.HasViewTimeOffRequest || AuthorizedAccess.HasTimeOffBalance || AuthorizedAccess.HasRTOPerform || AuthorizedAccess.HasRTOTod);

        public bool HasCreateTimeOffPermissions() => AuthorizedAccess?.HasCreateTimeOffRequest == true;

        public bool HasChatFeature() => AuthorizedAccess?.HasViewChatMessages == true;

        public bool CanManageRequests() => HasScheduleFeature() && AuthorizedAccess.HasZallariaSchedulingAdmin;

        public bool CanScheduleRequests() => HasScheduleFeature();

        public bool HasDirectDepositFeature() => AuthorizedAccess?.HasEmployeeDirectDepositView == true;

        public bool HasPathsFeature() => AuthorizedAccess?.HasPathsView == true;

        public bool HasPathsManage() => AuthorizedAccess?.HasPathsManage == true;

        #endregion

        public void ResetChatData()
        {
            CurrentChatUserId = null;
            ChatSdkRegistrationInitialized = false;
            ChatSdkSyncCompleted = false;
            HasChannels = false;
            ChatData = null;
            ChatUsers = null;
            ConversationLoaded = false;
            ResetUnreadMessageCountOnChannelId = null;
            ResetUnreadMessagesOnChannel = false;
            ShouldUpdateChatList = false;
            ChatNotificationData = null;
            UnreadChatMessagesCount = 0;
            RefreshChatList = false;
        }

        /// <summary>
        /// Truncates rather than rounds, so 2.679 gives "2.67"; worked in decimal so 0.29 stays "0.29".
        /// </summary>
        public string TruncateToTwoDecimals(double input)
            => (Math.Truncate((decimal)input * 100m) / 100m).ToString("0.00");

        /// <summary>The signed-in user's own picture (the only one the sign-in answer gives).</summary>
        public string GetProfilePicture(long employeeUId)
            => SelectedClient?.EmployeeUid == employeeUId ? AuthResult?.PictureUrl : null;

        /// <summary>The checked filter entries become the "ClientId" filter values.</summary>
        public void ConvertToDictionaryParam()
        {
            MyTeamFilters = new Dictionary<string, List<string>>
            {
                ["ClientId"] = FilterCache?.Where(f => f.IsChecked).Select(f => f.Id).ToList() ?? new List<string>()
            };
        }
    }
}
