/*
 * Declares the contract for one app-wide object that holds state shared across screens: session
 * credentials and timers, user and client info, cached feature data, and boolean flags that one
 * page sets for another to read. It also declares session, logout and feature-check operations
 * next to that state. Every property has a public setter, and the interface does not extend
 * INotifyPropertyChanged, so nothing in the contract tells readers when a value is replaced.
 * Callers get values by reading properties or calling methods on whatever implementation is
 * registered.
 */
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

namespace DralaVan.Shared.Utilities
{
    /// <summary>
    /// The #region blocks only fold members by app area in the editor and have no effect on the
    /// contract.
    /// </summary>
    public interface IAppUtil
    {
        #region Session
        string TempPassword { get; set; }
        int SessionTimerTickCount { get; set; }
        AccessCredentials Credentials { get; set; }
        /// <summary>
        /// This call is synchronous, while InvokeSessionTimer and RevokeSessionTimer return Task,
        /// so their failures only reach a caller that awaits them.
        /// </summary>
        void InitializeSessionTimer(string callerName);
        Task InvokeSessionTimer(string eventName);
        Task RevokeSessionTimer(string eventName);
        /// <summary>
        /// An IDispatcherTimer raises Tick on the dispatcher it was created from, usually the UI
        /// thread, so tick handlers can touch UI state directly.
        /// </summary>
        IDispatcherTimer RefreshTokenTimer { get; set; }
        #endregion

        #region UserInfo 
        bool IsInternalUser { get; set; }
        UserInfo UserInfo { get; set; }

        List<ClientModel> ActiveClients { get; set; }
        ClientModel SelectedClient { get; set; }

        AuthResult AuthResult { get; set; }

        AuthorizedAccess AuthorizedAccess { get; set; }
        #endregion

        #region Home General
        /// <summary>
        /// Holds a MAUI Location, which carries latitude, longitude and a timestamp, so a reader
        /// can judge how old the stored position is.
        /// </summary>
        Microsoft.Maui.Devices.Sensors.Location StoredLocation { get; set; }
        string XimbleToken { get; set; }
        bool HideActivityIndicator { get; set; }

        SSOIdentityProviderInfo SSOIdentityProviderInfo { get; set; }
        #endregion

        #region Feature & Announcement
        /// <summary>
        /// ObservableCollection raises CollectionChanged on add, remove or clear, but assigning a
        /// new collection to this property raises nothing. Views bound to the old instance keep
        /// showing it.
        /// </summary>
        ObservableCollection<FeatureDataModel> Features { get; set; }

        //Pay Date
        string NextPayDate { get; set; }

        // Next Autorun
        List<NextAutoRun> NextAutoRuns { get; set; }

        //Engagement
        FeedPosts FeedPosts { get; set; }
        List<FeedPost> PinnedPosts { get; set; }

        //Paystubs
        ObservableCollection<PayStubModel> AllPaystubs { get; set; }
        ObservableCollection<PayStubDocumentModel> AllPaystubDocuments { get; set; }

        //Directory
        DirectoryConfiguration DirectoryConfiguration { get; set; }

        //Recognition
        RecognitionAuthToken RecognitionAuthToken { get; set; }
        UserProfile RecognitionUserProfile { get; set; }
        RecognitionPaginatedResult<RecognitionModel> Recognitions { get; set; }
        RecognitionPaginatedResult<Badge> RecognitionBadges { get; set; }

        ObservableCollection<EmployeeTask> EmployeeTasks { get; set; }
        ObservableCollection<Article> Articles { get; set; }
        #endregion

        #region Employee Profile/Time Off & Time Keeping
        bool ProfilePictureUpdated { get; set; }

        //Accruals
        bool HasAccruals { get; set; }
        bool HasAccrualsLoaded { get; set; }
        TimeOffAccrualModel TimeOffAccruals { get; set; }
        List<AccrualBalancesModel> AccrualBalances { get; set; }

        //Request History
        List<ManageTimeOffRequest> ManageTimeOffRequests { get; set; }

        //Time Card
        ClientPayPeriodReviewList ManageTimeCardApprovals { get; set; }
        PayPeriodInsightsSummary PayPeriodInsightsSummary { get; set; }
        /// <summary>
        /// This count is a separate value from ManageTimeCardApprovals, so setting one does not
        /// change the other; both must be kept in step by their writers.
        /// </summary>
        int EmployeesCountWithIsTimeCardUnapproved { get; set; }
        TimeInsightsSummary ManageTimeInsightsEmployees { get; set; }
        List<EmployeePayPeriodReview> EmployeeTimeCardList { get; set; }
        List<UserCalendarEventModel> MySchedule { get; set; }

        //Review Request
        ManageTimeOffRequest SelectedManageTimeOffRequest { get; set; }
        /// <summary>
        /// The prior status is stored as its own string, so it stays as it was even if the selected
        /// request object is later edited in place.
        /// </summary>
        string SelectedManageTimeOffRequestOldStatus { get; set; }

        //Notification
        string MessageType { get; set; }
        string MessageArg1 { get; set; }
        string MessageTag { get; set; }

        ObservableCollection<MyTeamModel> MyTeam { get; set; }//for scheduling
        ObservableCollection<MyTeamModel> ManageEmployees { get; set; }//for Manage Time Off

        //Time Off Rules
        List<ViewTimeOffRuleModel> ViewTimeOffRuleList { get; set; }
        TimeOffRulesResponseModel TimeOffRuleList { get; set; }
        List<DayRestrictionsIncrementInfo> TimeOffRuleDayIncrementInfo { get; set; }
        #endregion

        #region My Team
        bool IsMyTeamOnly { get; set; }
        /// <summary>
        /// Reading a missing key through the Dictionary indexer throws KeyNotFoundException, so
        /// readers that can't be sure a filter key exists should use TryGetValue.
        /// </summary>
        Dictionary<string, List<string>> MyTeamFilters { get; set; }
        AppFeature LoadedFeature { get; set; }
        string TenantId { get; set; }
        string PersonId { get; set; }
        #endregion

        #region Schedule
        NextShiftDetails ShiftDetails { get; set; }
        #endregion

        #region Punch Exceptions
        //Punch Exceptions
        bool HasCurrentPayPeriodExceptions { get; set; }
        bool HasPreviousPayPeriodExceptions { get; set; }
        #endregion

        #region Clock Widget

        bool PunchWasRestricted { get; set; }
        /// <summary>
        /// Device time and ServerTime are both DateTime with no Kind fixed by the contract.
        /// Subtracting them gives a wrong offset if one is UTC and the other local.
        /// </summary>
        DateTime LastPunchCreatedTimeOnDevice { get; set; }
        Punch LastPunch { get; set; }
        PunchResponse LastPunchResponse { get; set; }
        Punch LastPunchOnHome { get; set; }
        DateTime ServerTime { get; set; }

        #endregion

        #region Shared Messages
        //Message
        bool RefreshManagerTimeCard { get; set; }
        bool RefreshTimeSheet { get; set; }
        bool RefreshPayCard { get; set; }
        bool RefreshAccessEarnedWages { get; set; }
        bool RefreshAllGroups { get; set; }
        ManageEmployeeProfileModel SelectedEmployee { get; set; }

        #endregion

        #region User Clock Settings

        UserSettings UserSettings { get; set; }

        #endregion

        #region New Feed

        FeedInfo FeedData { get; set; }

        #endregion

        /// <summary>
        /// Reading an absent flag name through the indexer throws, so TryGetValue is the way to
        /// treat a missing flag as false.
        /// </summary>
        Dictionary<string, bool> FeatureFlagDictionary { get; set; }
        bool HasActivityTypes { get; set; }

        /// <summary>
        /// The Has and Can checks below return bool synchronously, so they can only use data
        /// already loaded, unlike HasValidSession, which returns Task&lt;bool&gt;.
        /// </summary>
        bool HasBswiftFeature();
        bool HasPerformBenefitsFeature();
        bool HasGarvenoFlockBenefitsFeature();
        bool HasScheduleFeature();
        bool HasRecognitionFeature();
        bool HasReviewFeature();
        bool HasTimeOffFeature();
        bool HasCreateTimeOffPermissions();
        bool HasChatFeature();
        bool CanManageRequests();
        bool CanScheduleRequests();
        bool HasDirectDepositFeature();
        bool HasPathsFeature();
        bool HasPathsManage();
        bool OnMFAScreen { get; set; }
        bool OnLoginScreen { get; set; }
        bool OnSSOLoginScreen { get; set; }
        void LogoutApp();

        bool UsernameChanged { get; set; }
        string CurrentUsername { get; set; }
        string CurrentUserId { get; set; }


        bool IsValidSession { get; set; }
        bool SessionTimedOut { get; set; }
        /// <summary>
        /// IsValidSession can be set directly, while HasValidSession is an awaitable check. The two
        /// can disagree until something writes the property.
        /// </summary>
        Task<bool> HasValidSession();

        bool IsValidRecognitionSession { get; set; }
        Task<bool> HasValidRecognitionSession();
        Task ShowLoginPage();
        Task LogoutOnSessionExpiry();
        void ResetChatData();
        Task ExpiredSession();
        /// <summary>
        /// Returns a string, so the result is meant for display rather than further arithmetic.
        /// </summary>
        string TruncateToTwoDecimals(double input);

        //Chat 
        string CurrentChatUserId { get; set; }
        bool ChatSdkRegistrationInitialized { get; set; }
        bool ChatSdkSyncCompleted { get; set; }
        bool HasChannels { get; set; }
        ChatDataModel ChatData { get; set; }
        Dictionary<string, Member> ChatUsers { get; set; }
        bool ConversationLoaded { get; set; }
        string ResetUnreadMessageCountOnChannelId { get; set; }
        bool ResetUnreadMessagesOnChannel { get; set; }
        bool ShouldUpdateChatList { get; set; }

        //Notifications
        TwilioNotificationModel ChatNotificationData { get; set; }
        int UnreadChatMessagesCount { get; set; }
        int UnreadFeedPostsCount { get; set; }
        bool RefreshChatList { get; set; }
        /// <summary>
        /// Takes the numeric employee id and returns a string, unlike the string-keyed ChatUsers
        /// lookup.
        /// </summary>
        string GetProfilePicture(long employeeUId);
        bool ShouldRefreshExpenseReports { get; set; }
        object ReceiptImage { get; set; }
        /// <summary>
        /// The nullable long lets null mean that no value is set, which keeps it distinct from an
        /// id of zero.
        /// </summary>
        long? UserProfileforDepartment { get; set; }
        bool PunchSyncStatus { get; set; }

        //Trip Herder Changes
        PunchInformation PunchInformation { get; set; }

        #region Pay App
        QuaviVoResponseModel PayCardWalletUserData { get; set; }
        QuaviVoResponseModel AccessEarnedUserData { get; set; }
        /// <summary>
        /// These link times are plain DateTime values. Until one is assigned it reads
        /// DateTime.MinValue, so any age check against it finds it very old.
        /// </summary>
        DateTime EWALinkGeneratedTime { get; set; }
        DateTime PaycardLinkGeneratedTime { get; set; }
        bool HasEarnedWageAccessApiError { get; set; }
        bool HasPaycardApiError { get; set; }
        bool IsExpenseAdminAvailable { get; set; }
        #endregion
        object NewReceiptNavData { get; set; }

        #region Services

        List<LookupItem> LookupItems { get; set; }

        #endregion

        #region Company Engagement
        EngagePermissions EngagePermissionsList { get; set; }
        List<FilterType> SelectedCompanyEnagementFilters { get; set; }
        bool EngagementPostCreatedByMeFilter { get; set; }
        List<AllowedReactionType> AllowedReactionTypes { get; set; }
        bool RefreshEngageFeedSelectedPost { get; set; }
        /// <summary>
        /// FeedId is a non-nullable Guid that reads Guid.Empty when unset. DeletedCelebrationPostId
        /// uses Guid? so that null can mean nothing deleted.
        /// </summary>
        Guid FeedId { get; set; }
        bool GroupSelected { get; set; }
        bool GroupCreated { get; set; }
        bool HasEngageRecognition { get; set; }
        #endregion

        #region Celebrations
        bool HasCelebrationSettingsLoaded { get; set; }
        bool CelebrationsUpdated { get; set; }
        CelebrationSettings CelebrationSettings { get; set; }
        bool HasCelebrationsCardDataLoaded { get; set; }
        Guid? DeletedCelebrationPostId { get; set; }
        bool IsCelebrationsMessageType { get; set; }

        #endregion
        #region Recognize
        bool IsRecognizeCreated { get; set; }
        #endregion
        #region details of all the employee for dropdown in copy timesheet
        List<UserBusinessNameModel> UserBusinessNameModel { get; set; }
        #endregion

        ObservableCollection<CheckBoxListItem> FilterCache { get; set; }
        #region Filters
        void ConvertToDictionaryParam();
        #endregion
        #region Asistant
        ObservableCollection<AssistantConversationItem> Conversations { get; set; }
        Guid ConversationId { get; set; }
        /// <summary>
        /// Holds a ShellNavigationState, whose Location is a Uri that can be passed back to Shell
        /// navigation to return to the stored route.
        /// </summary>
        Microsoft.Maui.Controls.ShellNavigationState PreviousShellContent { get; set; }
        bool IsAssistantInDefaultView { get; set; }
        /// <summary>
        /// This nullable bool has three states, so null stays distinct from false; code that reads
        /// it must handle null before using it as a condition.
        /// </summary>
        bool? HasAccessToAssistantWmpdTool { get; set; }
        #endregion

        #region Assigned Courses: next step
        /// <summary>
        /// The count of active and completed assigned courses for the person.
        /// </summary>
        AssignedCourseCounts AssignedCourseCounts { get; set; }
        ObservableCollection<AssignedCourse> AssignedCourses { get; set; }
        #endregion
    }
}
