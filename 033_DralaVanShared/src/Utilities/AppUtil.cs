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

using DralaVan.Shared.Helpers;
using DralaVan.Shared.Managers;

namespace DralaVan.Shared.Utilities
{
    /// <summary>
    /// The app-wide state of the signed-in session (IAppUtil). The session timer counts idle
    /// minutes; HasValidSession answers false once SessionTimeoutMinutes pass without activity.
    /// </summary>
    public class AppUtil : IAppUtil
    {
        /// <summary>Idle minutes after which the session ends.</summary>
        public const int SessionTimeoutMinutes = 15;

        private readonly object _timerLock = new();
        private System.Threading.Timer _sessionTimer;
        private DateTime? _pausedAt;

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
        public Dictionary<string, bool> FeatureFlagDictionary { get; set; } = new();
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
        public Dictionary<string, Member> ChatUsers { get; set; } = new();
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

        #region Session timer
        public void InitializeSessionTimer(string callerName)
        {
            lock (_timerLock)
            {
                SessionTimerTickCount = 0;
                _pausedAt = null;
                _sessionTimer?.Dispose();
                _sessionTimer = new System.Threading.Timer(_ => OnSessionTimerTick(), null, TimeSpan.FromMinutes(1), TimeSpan.FromMinutes(1));
            }
        }

        /// <summary>
        /// The app came back to the foreground: the minutes it spent in the background count as idle.
        /// </summary>
        public Task InvokeSessionTimer(string eventName)
        {
            lock (_timerLock)
            {
                if (_pausedAt.HasValue && IsValidSession)
                {
                    SessionTimerTickCount += (int)(DateTime.UtcNow - _pausedAt.Value).TotalMinutes;
                    _pausedAt = null;
                    CheckSessionTimeout();
                    _sessionTimer?.Change(TimeSpan.FromMinutes(1), TimeSpan.FromMinutes(1));
                }
            }
            return Task.CompletedTask;
        }

        /// <summary>
        /// The app went to the background: the timer stops and the time is kept.
        /// </summary>
        public Task RevokeSessionTimer(string eventName)
        {
            lock (_timerLock)
            {
                if (_sessionTimer != null && !_pausedAt.HasValue)
                {
                    _pausedAt = DateTime.UtcNow;
                    _sessionTimer.Change(Timeout.Infinite, Timeout.Infinite);
                }
            }
            return Task.CompletedTask;
        }

        private void OnSessionTimerTick()
        {
            lock (_timerLock)
            {
                SessionTimerTickCount++;
                CheckSessionTimeout();
            }
        }

        private void CheckSessionTimeout()
        {
            if (SessionTimerTickCount >= SessionTimeoutMinutes)
            {
                SessionTimedOut = true;
                IsValidSession = false;
                _sessionTimer?.Change(Timeout.Infinite, Timeout.Infinite);
            }
        }

        /// <summary>
        /// True while the session is signed in and not timed out; each check counts as activity
        /// and restarts the idle count.
        /// </summary>
        public Task<bool> HasValidSession()
        {
            lock (_timerLock)
            {
                var valid = IsValidSession && !SessionTimedOut;
                if (valid)
                    SessionTimerTickCount = 0;
                return Task.FromResult(valid);
            }
        }

        public Task<bool> HasValidRecognitionSession()
        {
            var valid = IsValidRecognitionSession && !string.IsNullOrEmpty(RecognitionAuthToken?.token)
                && (!DateTime.TryParse(RecognitionAuthToken.expires, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AdjustToUniversal | System.Globalization.DateTimeStyles.AssumeUniversal, out var expires)
                    || expires > DateTime.UtcNow);
            return Task.FromResult(valid);
        }
        #endregion

        #region Logout
        /// <summary>
        /// Ends the signed-in session: credentials, user, clients and the session timer are cleared.
        /// </summary>
        public void LogoutApp()
        {
            lock (_timerLock)
            {
                _sessionTimer?.Dispose();
                _sessionTimer = null;
                _pausedAt = null;
                SessionTimerTickCount = 0;
            }
            RefreshTokenTimer?.Stop();
            IsValidSession = false;
            IsValidRecognitionSession = false;
            Credentials = null;
            AuthResult = null;
            UserInfo = null;
            AuthorizedAccess = null;
            ActiveClients = null;
            SelectedClient = null;
            RecognitionAuthToken = null;
            Features = null;
            FeatureFlagDictionary = new();
            ResetChatData();
        }

        public async Task ShowLoginPage()
        {
            LogoutApp();
            await MainThread.InvokeOnMainThreadAsync(() => Shell.Current.GoToAsync("//LoginTabBar/Login"));
        }

        public async Task LogoutOnSessionExpiry()
        {
            SessionTimedOut = true;
            await ShowLoginPage();
        }

        public async Task ExpiredSession()
        {
            await LogoutOnSessionExpiry();
        }

        public void ResetChatData()
        {
            ChatData = null;
            ChatUsers = new();
            CurrentChatUserId = null;
            HasChannels = false;
            ChatSdkRegistrationInitialized = false;
            ChatSdkSyncCompleted = false;
            ConversationLoaded = false;
            UnreadChatMessagesCount = 0;
            ChatNotificationData = null;
        }
        #endregion

        #region Features
        public bool HasBswiftFeature() => AuthorizedAccess?.HasBenefits == true && AuthorizedAccess.HasAccessBenefitsAdvisor;
        public bool HasPerformBenefitsFeature() => AuthorizedAccess?.HasBenefits == true && AuthorizedAccess.HasAccessManageBenefits;
        public bool HasGarvenoFlockBenefitsFeature() => AuthorizedAccess?.HasViewGarvenoFlockBenefits == true;
        public bool HasScheduleFeature() => AuthorizedAccess != null && (AuthorizedAccess.HasSchedule || AuthorizedAccess.HasPerformSchedule || AuthorizedAccess.HasZallariaScheduling);
        public bool HasRecognitionFeature() => AuthorizedAccess != null && (AuthorizedAccess.HasRecognitionEmployeeAccess || AuthorizedAccess.HasRecognitionManagerAccess || AuthorizedAccess.HasRecognitionAdminAccess);
        public bool HasReviewFeature() => AuthorizedAccess != null && (AuthorizedAccess.HasReviewEmployeeAccess || AuthorizedAccess.HasReviewManagerAccess || AuthorizedAccess.HasReviewAdminAccess);
        public bool HasTimeOffFeature() => AuthorizedAccess != null && (AuthorizedAccess.HasViewTimeOffRequest || AuthorizedAccess.HasTimeOffBalance || AuthorizedAccess.HasRTOPerform || AuthorizedAccess.HasRTOTod);
        public bool HasCreateTimeOffPermissions() => AuthorizedAccess?.HasCreateTimeOffRequest == true;
        public bool HasChatFeature() => AuthorizedAccess?.HasViewChatMessages == true;
        public bool CanManageRequests() => ScheduleManager.CanManageRequests();
        public bool CanScheduleRequests() => ScheduleManager.CanLoadScheduleRequest();
        public bool HasDirectDepositFeature() => AuthorizedAccess?.HasEmployeeDirectDepositView == true;
        public bool HasPathsFeature() => AuthorizedAccess?.HasPathsView == true;
        public bool HasPathsManage() => AuthorizedAccess?.HasPathsManage == true;
        #endregion

        /// <summary>
        /// Truncates rather than rounds, so 2.679 gives "2.67".
        /// </summary>
        public string TruncateToTwoDecimals(double input)
        {
            var truncated = Math.Truncate((decimal)input * 100m) / 100m;
            return truncated.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The photo URL of an employee of the selected client.
        /// </summary>
        public string GetProfilePicture(long employeeUId)
        {
            return $"{AuthResult?.PictureUrl}{EmployeeIdHelper.NewGuid(employeeUId, SelectedClient?.ClientId ?? 0)}/photo";
        }

        /// <summary>
        /// Puts the checked filter items into MyTeamFilters under "ClientId".
        /// </summary>
        public void ConvertToDictionaryParam()
        {
            MyTeamFilters = new Dictionary<string, List<string>>
            {
                { "ClientId", FilterCache?.Where(f => f.IsChecked).Select(f => f.Id).ToList() ?? new List<string>() }
            };
        }
    }
}
